/*
 * kolor sets this renderer's material color to white; Start sets the static instance.
 */
using UnityEngine;

public class wybranaSkora : MonoBehaviour {

    public static wybranaSkora instance;

    void Start()
    {
        instance = this;
    }
    public void kolor()
    {
        GetComponent<Renderer>().material.color = Color.white;
    }
}
