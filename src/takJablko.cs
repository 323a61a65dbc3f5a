/*
 * Loads the saved globalJablka count in Awake, first storing 1 when the key is missing.
 */
using UnityEngine;

public class takJablko : MonoBehaviour {

    public int globalJablka;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("globalJablka"))
        {
            globalJablka = 1;
            PlayerPrefs.SetInt("globalJablka", globalJablka);
        }
        globalJablka = PlayerPrefs.GetInt("globalJablka");
    }
}
