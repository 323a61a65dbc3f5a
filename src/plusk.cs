/*
 * Logs a message and plays the shared splash sound when an object named exactly horse enters this
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class plusk : MonoBehaviour {

    // Use this for initialization
    void Start () {
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "horse") {
            print("enterrPlusk");
            SoundManager.instance.plusk.Play();
            }
    }
}
