/*
 * Waits three seconds after the scene starts, then loads the "LoadingIntro" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class IntroMenuC : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{


        StartCoroutine("wait");


	}


    IEnumerator wait()
    {
        yield return new WaitForSeconds(3);

        SceneManager.LoadScene("LoadingIntro");



    }



}
