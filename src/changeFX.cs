/*
 * Plays a staged fire effect on this object's children and, once it ends, tells the day/night and
 * dungeon controllers to go on. activeFx starts the sequence; the coroutine sets the timing.
 */
using UnityEngine;
using System.Collections;

public class changeFX : MonoBehaviour {
    private GameObject fxFire;
    private GameObject fxBum;
    /// <summary>
    /// Static, so every changeFX shares it and the last one to wake holds the reference.
    /// </summary>
    public static GameObject cyclone;

    void Awake()
    {
        fxFire = gameObject.transform.FindChild("Fire Cloud").gameObject;
        fxBum = gameObject.transform.FindChild("Fire Burst").gameObject;
        // All three effects start hidden until activeFx.
        cyclone = transform.Find("Cyclone").gameObject;
        fxFire.SetActive(false);
        fxBum.SetActive(false);
        cyclone.SetActive(false);
    }


    public void activeFx()
    {
        
        SoundManager.instance.change.Play();
        // With the collider off, this object no longer reports hits while the effect plays.
        gameObject.GetComponent<BoxCollider>().enabled = false;
        fxFire.SetActive(true);
      
        // Started by name, so it can be stopped by that same string.
        StartCoroutine("waitSecondFx");
    }

    IEnumerator waitSecondFx()
    {
        // Timeline from activeFx: burst at 7.3 s, effects off and controllers called at 11.8 s,
        // ActiveDungeon at 16.3 s.
        yield return new WaitForSeconds(7.3f);
        fxBum.SetActive(true);
        yield return new WaitForSeconds(4.5f);
        fxFire.SetActive(false);
        fxBum.SetActive(false);
        cyclone.SetActive(false);
        DzienNoc.instance.icoStart();
        dungeonControler.instance.afterChange();
        yield return new WaitForSeconds(4.5f);
        dungeonControler.instance.ActiveDungeon();

    }
}
