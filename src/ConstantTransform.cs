/*
 * Each frame, moves and turns the object by per-second translation and rotation amounts, each in
 * its own chosen space.
 */
using UnityEngine;

public class ConstantTransform : MonoBehaviour {

	public Vector3 translation;
	public Space translationSpace;
	public Vector3 rotation;
	public Space rotationSpace;
	
	void Update () {
		transform.Translate( translation * Time.deltaTime, translationSpace );
		transform.Rotate( rotation * Time.deltaTime, rotationSpace );
	}
}
