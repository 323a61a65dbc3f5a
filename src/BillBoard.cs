/*
 * Turns this object each frame to match the main camera's rotation.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
		transform.rotation = Camera.main.transform.rotation;
		
	}
}
