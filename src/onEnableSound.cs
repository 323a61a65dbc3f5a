/*
 * Plays the shared button sound every time this object becomes enabled.
 */
using UnityEngine;

public class onEnableSound : MonoBehaviour {


	void OnEnable () {
        SoundManager.instance.buttons.Play();
    }
	

}
