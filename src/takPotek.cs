/*
 * Loads the saved globalPotki count in Awake, first storing 1 when the key is missing.
 */
using UnityEngine;

public class takPotek : MonoBehaviour {

    public int globalPotki;

    void Awake()
    {

        if (!PlayerPrefs.HasKey("globalPotki"))
        {
            globalPotki = 1;
            PlayerPrefs.SetInt("globalPotki", globalPotki);
        }
        globalPotki = PlayerPrefs.GetInt("globalPotki");
    }
}
