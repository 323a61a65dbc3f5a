/*
 * Blinks a bar image by fading its colour between A and B, and restores colour A when the blinking
 * is stopped.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class mruganieZadowolenia : MonoBehaviour {

    public static mruganieZadowolenia instance;

    public Image happyBarBelka;
    public int fillAmount;
    public Color A = Color.grey;
    public Color B = Color.clear;

    void Start()
    {
        instance = this;
        happyBarBelka.fillAmount = 1;
    }

    IEnumerator Mruga()
    {
        float elapsedTime = 0.0f;
        while (elapsedTime < 1.0f)
        {
            // PingPong of Time.time times 2 with length 1 gives one full A-to-B-to-A cycle per
            // second.
            happyBarBelka.color = Color.Lerp(A, B, Mathf.PingPong(Time.time * 2, 1));
            yield return null;
        }
    }

    public void NieMruga()
    {
        StopCoroutine("Mruga");
        happyBarBelka.color = A;
    }



}
