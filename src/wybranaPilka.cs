/*
 * kolor sets this renderer's material color to white; Start sets the static instance.
 */
using UnityEngine;

public class wybranaPilka : MonoBehaviour {

    public static wybranaPilka instance;

    void Start()
    {
        instance = this;
    }
    public void kolor()
    {
        GetComponent<Renderer>().material.color = Color.white;
    }
}
