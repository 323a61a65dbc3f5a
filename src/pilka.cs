/*
 * Launches this object's rigidbody upward and along x when a collider tagged kopyto enters its
 * trigger.
 */
using UnityEngine;

public class pilka : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "kopyto")
        {
            GetComponent<Rigidbody>().velocity = new Vector3(5, 6, 0);
        }
    }
}
