/*
 * Each frame, eases this object's Z rotation toward OneDaySystem.degrees, and eases the sun and
 * moon lights toward the clock's intensities times lightingFactor. Each uses a 1% step per frame,
 * so changes land gradually at a pace tied to frame rate.
 */
using UnityEngine;

public class SunMoonConstellation : MonoBehaviour {

	public GameObject Sun;
	public GameObject Moon;
	public int lightingFactor = 1;

	private Quaternion originRot;
	private Quaternion tempRot;
	private Quaternion targetRot;

	void Update () {
		originRot = transform.rotation;
		if( Sun != null && Moon != null ){
			targetRot = Quaternion.Euler( 0, 0, OneDaySystem.degrees ); 
			tempRot = Quaternion.Lerp( originRot, targetRot, 0.01f ); // 0.01f can be changed for smoother or jitterier rotation.
			transform.rotation = tempRot;
		} else {
			Debug.Log("lanvivik - Please drag and drop the Sun and Moon objects on the SunMoonConstellation object.");
			return;
		}

		Sun.GetComponent<Light>().intensity = Mathf.Lerp( Sun.GetComponent<Light>().intensity, OneDaySystem.currentSunIntensity * lightingFactor, 0.01f );
		Moon.GetComponent<Light>().intensity = Mathf.Lerp( Moon.GetComponent<Light>().intensity, OneDaySystem.currentMoonIntensity * lightingFactor, 0.01f );

	}
}
