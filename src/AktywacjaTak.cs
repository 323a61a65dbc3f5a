/*
 * Shows or hides five scene objects according to the horseshoe count saved under globalPodkowy.
 * Each object's Renderer and Collider are switched together, so a hidden object can neither be
 * seen nor touched. Awake registers the static instance and runs the check once; Aktywuj is public
 * so it can be run again after the count changes.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;
using UnityEngine.SceneManagement;

public class AktywacjaTak : MonoBehaviour
{
    public static AktywacjaTak instance;
    public GameObject tak;
    public GameObject takStrzalka;
    public GameObject takSkora;
    public GameObject takPotek;
    public GameObject takJablko;
    public int globalPodkowy;

    /// <summary> Use this for initialization. </summary>
    void Awake()
    {
        instance = this;
        Aktywuj();
    }

    public void Aktywuj()
    {
        // A missing key reads as 0, which hides all five objects.
        globalPodkowy = PlayerPrefs.GetInt("globalPodkowy");

        // Each object has its own threshold: tak needs 3, takStrzalka 2, takSkora 10, and takPotek
        // and takJablko 1. A count of 5 shows every object except takSkora.
        if (globalPodkowy >= 3)
        {
            tak.GetComponent<Renderer>().enabled = true;
            tak.GetComponent<Collider>().enabled = true;
        }
        else if (globalPodkowy < 3)
        {
            tak.GetComponent<Renderer>().enabled = false;
            tak.GetComponent<Collider>().enabled = false;
        }

        if (globalPodkowy >= 2)
        {
            takStrzalka.GetComponent<Renderer>().enabled = true;
            takStrzalka.GetComponent<Collider>().enabled = true;
        }
        else if (globalPodkowy < 2)
        {
            takStrzalka.GetComponent<Renderer>().enabled = false;
            takStrzalka.GetComponent<Collider>().enabled = false;
        }

        if (globalPodkowy >= 10)
        {
            takSkora.GetComponent<Renderer>().enabled = true;
            takSkora.GetComponent<Collider>().enabled = true;
        }
        else if (globalPodkowy < 10)
        {
            takSkora.GetComponent<Renderer>().enabled = false;
            takSkora.GetComponent<Collider>().enabled = false;
        }

        // Both objects share the lowest threshold, so a single horseshoe reveals them together.
        if (globalPodkowy >= 1)
        {
            takPotek.GetComponent<Renderer>().enabled = true;
            takPotek.GetComponent<Collider>().enabled = true;
            takJablko.GetComponent<Renderer>().enabled = true;
            takJablko.GetComponent<Collider>().enabled = true;
        }
        else if (globalPodkowy < 1)
        {
            takPotek.GetComponent<Renderer>().enabled = false;
            takPotek.GetComponent<Collider>().enabled = false;
            takJablko.GetComponent<Renderer>().enabled = false;
            takJablko.GetComponent<Collider>().enabled = false;
        }
    }
}
