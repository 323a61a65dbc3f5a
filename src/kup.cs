/*
 * On Start, registers itself as kup.instance and picks numerObiektu from the object's name (Pilka
 * 1, strzalka 2, kolor1 3, Potek 4, Apple 5), then activates cennik.
 */
using UnityEngine;
public class kup : MonoBehaviour {

	public static kup instance;

	public int numerObiektu;

	public GameObject cennik;
	public GameObject tabliczkaPilka;
	public GameObject tabliczkaStrzalka;
	public GameObject tabliczkaSkora;
	public GameObject tabliczkaJablko;
	public GameObject tabliczkaPotek;



	void Start () {

		instance = this;

		// Any other name keeps the inspector value.
		if (gameObject.name == "Pilka") {
			numerObiektu = 1;
		}
		if (gameObject.name == "strzalka") {
			numerObiektu = 2;
			
		}
		if (gameObject.name == "kolor1") {
			numerObiektu = 3;
			
		}
		if (gameObject.name == "Potek") {
			numerObiektu = 4;
			
		}
		if (gameObject.name == "Apple") {
			numerObiektu = 5;
			
		}
		cennik.SetActive (true);
	}
	

}
