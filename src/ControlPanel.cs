/*
 * Draws an immediate-mode debug panel that shows and edits the clock and sky-module state kept in
 * static fields on OneDaySystem. Update turns OneDaySystem.seconds into whole minutes and hours
 * each frame. OnGUI then draws boxes sized as fractions of the screen, so the layout scales with
 * resolution. Its buttons write straight back to those static fields.
 */
using UnityEngine;

public class ControlPanel : MonoBehaviour {
	
	int seconds;
	int minutes;
	int hours;
	
	int sunMoonConstellationAngle;
	
	void Update () {

		seconds = OneDaySystem.seconds;
		// OneDaySystem.seconds / 60 is integer division before the rounding, so the values
		// truncate and are running totals rather than clock parts: 5399 seconds gives 89 minutes,
		// and 89 / 60 gives 1 hour.
		minutes = Mathf.RoundToInt(OneDaySystem.seconds / 60);
		hours = Mathf.RoundToInt(minutes / 60);

	}
	
	void OnGUI () {
	
		GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.07f, Screen.width * 0.3f, Screen.height * 0.03f),"One day: 86400 secs, 1440 mins and 24 hours.");

		GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.03f),"Secs: "+ seconds);
		GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.03f),"Mins: "+ minutes);
		GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.1f, Screen.height * 0.03f),"Hours: "+ hours );	

		GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.13f, Screen.width * 0.3f, Screen.height * 0.03f), "SunMoonConstellation angle: " + OneDaySystem.degrees);
		
		GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.16f, Screen.width * 0.3f, Screen.height * 0.03f), "Adjust hours:");
		// GUI.Button returns true for the event in which a click completes, so each press shifts
		// the clock by exactly 3600 seconds. No wrap into a single day is applied here.
		if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.19f, Screen.width * 0.1f, Screen.height * 0.03f), "-")) {
			OneDaySystem.seconds -= 3600;
		}
		if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.19f, Screen.width * 0.1f, Screen.height * 0.03f), "+")) {
			OneDaySystem.seconds += 3600;
		}

		GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.22f, Screen.width * 0.3f, Screen.height * 0.03f), "Active skymodule: " + OneDaySystem.activeSkyModule);
		
		// The sky module index wraps both ways over SkyModules. Stepping below 0 selects the last
		// index, and stepping past the last index selects 0. The controller is found by the name
		// OneDayController only on the click that needs its array length.
		if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.height * 0.03f), "-")) {
			OneDaySystem.activeSkyModule -= 1;
			if (OneDaySystem.activeSkyModule < 0) {
				var find = GameObject.Find ("OneDayController");
				var oneDaySystemNew = find.GetComponent<OneDaySystem>();
				OneDaySystem.activeSkyModule = oneDaySystemNew.SkyModules.Length-1;
			}
		}
		if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.height * 0.03f), "+")) {
			var find = GameObject.Find ("OneDayController");
			var oneDaySystemNew = find.GetComponent<OneDaySystem>();
			OneDaySystem.activeSkyModule += 1;
			if (OneDaySystem.activeSkyModule > oneDaySystemNew.SkyModules.Length-1) {
				OneDaySystem.activeSkyModule = 0;
			}
		}

	}
	
}
