/*
 * Runs a 24-hour clock in static fields and derives from it the sky angle and the sun and moon
 * strengths that other scripts read. A coroutine adds timeFactor game seconds per real second,
 * starting at 8:00. Update turns that count into degrees and intensities, and keeps only the
 * chosen sky module active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OneDaySystem : MonoBehaviour {

	public GameObject[] SkyModules;
	static public int activeSkyModule = 0;
	public GameObject SunMoonConstellation;

	static public int seconds;
	static public int degrees;
	public int timeFactor = 1;

	static public float currentSunIntensity;
	static public float currentMoonIntensity;

	void Start () {
		seconds = 28800;
		StartCoroutine( Clock() );
	}
	
	void Update () {

		// Integer division gives 240 seconds per degree, so the starting 28800 seconds becomes 120
		// degrees.
		degrees = seconds / ( 86400 / 360 );
		// The sun is full at noon (180 degrees) and out at night; the moon the other way round.
		currentSunIntensity = Mathf.Clamp01( -Mathf.Cos( degrees * Mathf.Deg2Rad ) );
		currentMoonIntensity = Mathf.Clamp01( Mathf.Cos( degrees * Mathf.Deg2Rad ) );
		foreach( GameObject g in SkyModules ){
			if( g == null ){
				Debug.Log("lanvivik - Please attach skymodule objects to the OneDayController");
			} else if( SkyModules.Length <= 0 ){
				Debug.Log("lanvivik - Please attach skymodule objects to the OneDayController");
			} else {
				if( g != SkyModules[activeSkyModule] ) {
					g.SetActive( false );
				}
				SkyModules[activeSkyModule].SetActive( true );
			}

		}
	}

	IEnumerator Clock() {
		while (true) {
			seconds += 1 * timeFactor;
			if (seconds >= 86400) {
				seconds = 0;
			}
			yield return new WaitForSeconds(1f);
		}
	}

}
