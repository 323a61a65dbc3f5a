using UnityEngine;

[ExecuteInEditMode]
public class Waypoint : MonoBehaviour {

	private GameObject controller;
	
	void Start () {
		// The controller is this object itself, so messages reach components on this GameObject.
		controller = this.transform.gameObject;
	}
	
	void Update () {
	
	
	
	}

	void OnTriggerEnter(Collider col) {

		if(col.gameObject.tag == "Player") {
			// RequireReceiver logs an error if no component here has ChangeTarget.
			controller.SendMessage("ChangeTarget", SendMessageOptions.RequireReceiver);
			}

	}



	void OnDrawGizmosSelected() {
		// Sent on only to a controller on another object: sent here, it would come back to
		// this method without end.
		if (controller != gameObject)
			controller.SendMessage("OnDrawGizmosSelected");
	}
}
