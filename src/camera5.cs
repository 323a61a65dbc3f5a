/*
 * Plays a timed cutaway: after 2 seconds it switches off two other cameras and their fade objects,
 * renders from this camera at depth 5 for 4 seconds, then brings back only camera1 and fade1.
 * Callers start the coroutine through the static instance.
 */
using UnityEngine;
using System.Collections;

public class camera5 : MonoBehaviour {
    public static camera5 instance;
    public GameObject camera1;
    public GameObject camera2;
    public GameObject fade1;
    public GameObject fade2;
	// Use this for initialization

    void Start()
    {
        instance = this;
        // Depth -6 keeps this camera under the others until the cutaway.
        GetComponent<Camera>().depth = -6;
    }


	// Update is called once per frame
	void Update ()
	{

	}

    public IEnumerator Camera5Active()
    {

        yield return new WaitForSeconds(2.0f);

        camera2.GetComponent<Camera>().enabled = false;
        camera1.GetComponent<Camera>().enabled = false;
        fade1.SetActive(false);
        fade2.SetActive(false);

        GetComponent<Camera>().GetComponent<Camera>().enabled = true;
        GetComponent<Camera>().depth = 5;

        yield return new WaitForSeconds(4.0f);

        GetComponent<Camera>().GetComponent<Camera>().enabled = false;
        camera1.GetComponent<Camera>().enabled = true;
        fade1.SetActive(true);

        // camera2 and fade2 stay off after the shot.
        GetComponent<Camera>().depth = -6;
    }
}
