/*
 * Runs a 24-hour clock and turns each hour change into lighting and sky updates. A coroutine
 * started in Start advances the static daytime once per game hour. Update notices the change and,
 * for the following second, applies that hour's sun and moon intensity, constellation angle and
 * skybox material from a fixed table. Because daytime is static, every DayCycle instance and any
 * other script share the same hour.
 */
using UnityEngine;
using System.Collections;
public class DayCycle : MonoBehaviour {

	/// <summary>
	/// Shared hour in 0..23, starting at noon. daytimeBefore defaults to 0, so the first Update
	/// sees a change and applies the noon settings.
	/// </summary>
	public static int daytime = 12;
	/// <summary>
	/// Copied from daytime every frame so the static hour shows in the Inspector.
	/// </summary>
	public int showDayTime;
	int daytimeBefore;
	
	float hourtime;
	
	/// <summary>
	/// True for one second after each hour change. Only while it is set does the table pick new
	/// values and the constellation and skybox get updated.
	/// </summary>
	bool timeChange;
	
	public GameObject SunMoonConstellation;
	public GameObject Sunlight;
	public GameObject Moonlight;
	
	/// <summary>
	/// Divides the 3600 real seconds per game hour: 60 gives one game hour per real minute. Zero
	/// makes the division in DaytimeClock throw.
	/// </summary>
	public int timeFactor = 1;
	/// <summary>
	/// Multiplies both lights' intensities and is applied every frame, including outside the change
	/// window.
	/// </summary>
	public int lightingFactor = 1;
	
	float sunIntensity = 1;
	float moonIntensity;
	
	/// <summary>
	/// Used as the interpolation factor for the skybox _Blend value.
	/// </summary>
	public float fadeTime = 1f;
	
	public Material material12h;
	public Material material13h;
	public Material material14h;
	public Material material15h;
	public Material material16h;
	public Material material17h;
	public Material material18h;
	public Material material19h;
	public Material material20h;
	public Material material21h;
	public Material material22h;
	public Material material23h;
	public Material material0h;
	public Material material1h;
	public Material material2h;
	public Material material3h;
	public Material material4h;
	public Material material5h;
	public Material material6h;
	public Material material7h;
	public Material material8h;
	public Material material9h;
	public Material material10h;
	public Material material11h;
	Material targetMaterial;
	
	Vector3 tempEulerAngles;
	int sunMoonAngle;
	
	void Start() {
		StartCoroutine(DaytimeClock ());
		tempEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
	}	

	void Update () 
	{
	
		showDayTime = daytime;
		
		if (daytimeBefore != daytime) { //daytime has changed!
			timeChange = true;
			// The reset runs one second later, so the rotation and skybox updates repeat for about
			// one second of frames after each hour change.
			Invoke("TimeChangeReset", 1);
			daytimeBefore = daytime;
		}
		
		// The lights are set before the table runs, so intensities picked on a change frame take
		// effect from the next frame on.
		Sunlight.GetComponent<Light>().intensity = sunIntensity * lightingFactor;
		Moonlight.GetComponent<Light>().intensity = moonIntensity * lightingFactor;	// moonlight is optional, so when turned off the moon is black.
		
		#region
		//Daytimes to angles
		if (daytime == 12 && timeChange == true) {
			// The angle is 15 degrees per hour past noon: daytime 3 gives (3 - 12 + 24) * 15 =
			// 225. Sun intensity is 1 from 11 to 13 and 0 from 21 to 3, while the moon peaks at
			// 0.6 from 23 to 1.
			sunIntensity=1f; moonIntensity=0f; sunMoonAngle = 0;
			targetMaterial = material12h;
		}	
		if (daytime == 13 && timeChange == true) {
			sunIntensity=1f; moonIntensity=0f; sunMoonAngle = 15;
			targetMaterial = material13h;
		}	
		if (daytime == 14 && timeChange == true) {
			sunIntensity=.9f; moonIntensity=0.0f; sunMoonAngle = 30;
			targetMaterial = material14h;
		}	
		if (daytime == 15 && timeChange == true) {
			sunIntensity=.8f; moonIntensity=0.0f; sunMoonAngle = 45;
			targetMaterial = material15h;
		}	
		if (daytime == 16 && timeChange == true) {
			sunIntensity=.7f; moonIntensity=0.0f; sunMoonAngle = 60;
			targetMaterial = material16h;
		}	
		if (daytime == 17 && timeChange == true) {
			sunIntensity=.6f; moonIntensity=0.0f; sunMoonAngle = 75;
			targetMaterial = material17h;
		}	
		if (daytime == 18 && timeChange == true) {
			sunIntensity=.5f; moonIntensity=0.1f; sunMoonAngle = 90;
			targetMaterial = material18h;
		}
		if (daytime == 19 && timeChange == true) {
			sunIntensity=.2f; moonIntensity=0.2f;  sunMoonAngle = 105;
			targetMaterial = material19h;
		}	
		if (daytime == 20 && timeChange == true) {
			sunIntensity=.1f; moonIntensity=0.3f; sunMoonAngle = 120;
			targetMaterial = material20h;
		}	
		if (daytime == 21 && timeChange == true) {
			sunIntensity=0f; moonIntensity=0.4f; sunMoonAngle = 135;
			targetMaterial = material21h;
		}	
		if (daytime == 22 && timeChange == true) {
			sunIntensity=0f; moonIntensity=0.5f; sunMoonAngle = 150;
			targetMaterial = material22h;
		}	
		if (daytime == 23 && timeChange == true) {
			sunIntensity=0.0f; moonIntensity=0.6f; sunMoonAngle = 165;
			targetMaterial = material23h;
		}	
		if (daytime == 0 && timeChange == true) {
			sunIntensity=0.0f; moonIntensity=0.6f; sunMoonAngle = 180;
			targetMaterial = material0h;
		}
		if (daytime == 1 && timeChange == true) {
			sunIntensity=0.0f; moonIntensity=0.6f; sunMoonAngle = 195;
			targetMaterial = material1h;
		}
		if (daytime == 2 && timeChange == true) {
			sunIntensity=.0f; moonIntensity=0.5f; sunMoonAngle = 210;
			targetMaterial = material2h;
		}	
		if (daytime == 3 && timeChange == true) {
			sunIntensity=0f; moonIntensity=0.4f; sunMoonAngle = 225;
			targetMaterial = material3h;
		}	
		if (daytime == 4 && timeChange == true) {
			sunIntensity=.1f; moonIntensity=0.3f; sunMoonAngle = 240;
			targetMaterial = material4h;
		}	
		if (daytime == 5 && timeChange == true) {
			sunIntensity=.2f; moonIntensity=0.2f; sunMoonAngle = 255;
			targetMaterial = material5h;
		}	
		if (daytime == 6 && timeChange == true) {
			sunIntensity=.5f; moonIntensity=0.1f; sunMoonAngle = 270;
			targetMaterial = material6h;
		}	
		if (daytime == 7 && timeChange == true) {
			sunIntensity=.6f; moonIntensity=0.0f; sunMoonAngle = 285;
			targetMaterial = material7h;
		}	
		if (daytime == 8 && timeChange == true) {
			sunIntensity=.7f; moonIntensity=0.0f; sunMoonAngle = 300;
			targetMaterial = material8h;
		}	
		if (daytime == 9 && timeChange == true) {
			sunIntensity=.8f; moonIntensity=0.0f; sunMoonAngle = 315;
			targetMaterial = material9h;
		}	
		if (daytime == 10 && timeChange == true) {
			sunIntensity=.9f; moonIntensity=0.0f; sunMoonAngle = 330;
			targetMaterial = material10h;
		}	
		if (daytime == 11 && timeChange == true) {
			sunIntensity=1f; moonIntensity=0.0f; sunMoonAngle = 345;
			targetMaterial = material11h;
		}
		#endregion



		if (timeChange == true) {
			
			// A missing constellation logs a message on every frame of the change window instead
			// of rotating.
			if(SunMoonConstellation != null) {
				// Turns 1% of the remaining angle per frame, the short way round, so the rotation
				// approaches but need not reach sunMoonAngle within the one-second window.
				tempEulerAngles = Quaternion.Lerp(SunMoonConstellation.transform.rotation, Quaternion.Euler(sunMoonAngle,0f,0f), .01f).eulerAngles;
				SunMoonConstellation.transform.eulerAngles = tempEulerAngles;		
			} else { Debug.Log("70:30 - Please attach the SunMoonConstellation to the OneDay prefab");}
		
			// The hour's material becomes the skybox. Mathf.Lerp(0, 1, t) clamps t to 0..1, so
			// _Blend equals fadeTime in that range, e.g. 1.5 gives 1. The skybox material needs a
			// _Blend property.
			if (targetMaterial != null) {
				RenderSettings.skybox = targetMaterial;
				RenderSettings.skybox.SetFloat("_Blend", Mathf.Lerp(0f, 1f, fadeTime));
			} else { Debug.Log ("70:30 - Please attach the skybox materials to the OneDay prefab");}
		}
					
	}

	/// <summary>
	/// Runs one second after each hour change and closes the update window that Update opened.
	/// </summary>
	void TimeChangeReset() {
		timeChange = false;
	}
	
		/// <summary>
		/// Loops for the object's lifetime. Each pass counts one second into hourtime and then
		/// waits one second of scaled time.
		/// </summary>
		IEnumerator DaytimeClock(){
			while (true) {
				hourtime += (1f);
				// 3600 / timeFactor is integer division, and the loop ticks once per second. Any
				// timeFactor of 3600 or more therefore still gives one hour per second, and
				// hourtime restarts at 0 after each hour.
				if (hourtime>=3600/timeFactor){
			// Wraps 23 back to 0 so daytime stays within 0..23 for the table in Update.
			if (daytime<23){
				daytime += 1;
			}else{
			daytime = 00;
			}
			hourtime = 0;
				}
				yield return new WaitForSeconds (1f);
			}
		}


}
