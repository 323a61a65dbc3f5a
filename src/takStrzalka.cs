/*
 * Loads the saved globalStrzalki count in Awake; a missing key is first saved as 3, so the count
 * starts at 3.
 */
using UnityEngine;

public class takStrzalka : MonoBehaviour {

    public int globalStrzalki;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("globalStrzalki"))
        {
            globalStrzalki = 3;
            PlayerPrefs.SetInt("globalStrzalki", globalStrzalki);
        }
        globalStrzalki = PlayerPrefs.GetInt("globalStrzalki");
    }
}
