/*
 * On Start, sets the private numerObiektu from the object's name, niePilka 1 through nieJablko 5;
 * any other name leaves it at 0.
 */
using UnityEngine;

public class niePilka : MonoBehaviour {

	int numerObiektu;

	void Start () {

		if (gameObject.name == "niePilka") {
			numerObiektu = 1;
		}
		if (gameObject.name == "nieStrzalka") {
			numerObiektu = 2;
			
		}
		if (gameObject.name == "nieSkora") {
			numerObiektu = 3;
			
		}
		if (gameObject.name == "niePotek") {
			numerObiektu = 4;
			
		}
		if (gameObject.name == "nieJablko") {
			numerObiektu = 5;
			
		}
	}
	

}
