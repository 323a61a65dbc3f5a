/*
 * After delay seconds, and then every interval seconds, restarts the attached particle system and
 * plays the attached AudioSource if there is one.
 */
using UnityEngine;

public class TriggerParticlesTimer : MonoBehaviour {

	public float delay;
	public float interval;
	private float t;

	void Start () {
		t = delay;
	}
	
	void Update () {
		t -= Time.deltaTime;
		if( t > 0 ){
			return;
		}
		gameObject.GetComponent<ParticleSystem>().Stop();
		gameObject.GetComponent<ParticleSystem>().Play();	
		if( gameObject.GetComponent<AudioSource>() != null ){
			gameObject.GetComponent<AudioSource>().Play();
		}
		t = interval;
	}
}
