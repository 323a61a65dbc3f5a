/*
 * Keeps a saved coin count under the globalPodkowy key and shows it in a GUIText. Other scripts
 * subtract from it through the static instance that Start sets.
 */
using UnityEngine;

public class podkowyGlobal : MonoBehaviour
{

    public static podkowyGlobal instance;

    public GUIText text;

    public int globalPodkowy;

    void Start()
    {
        instance = this;

        if (!PlayerPrefs.HasKey("globalPodkowy"))
        {
            globalPodkowy = 0;
        }
        globalPodkowy = PlayerPrefs.GetInt("globalPodkowy");
        text.text = string.Empty + globalPodkowy;
    }

    public void ZabierzPodkowy(int wartosc)
    {
        globalPodkowy = globalPodkowy - wartosc;
        PlayerPrefs.SetInt("globalPodkowy", globalPodkowy);
        text.text = string.Empty + globalPodkowy;
    }

}
