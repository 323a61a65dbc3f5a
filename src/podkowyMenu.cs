using UnityEngine;
public class podkowyMenu : MonoBehaviour
{
    /// <summary>
    /// Shows the stored horseshoe total once at start; later changes are not reflected.
    /// </summary>
    public GUIText text;
    public int globalPodkowy;

    // Use this for initialization
    void Start()
    {
        if (!PlayerPrefs.HasKey("globalPodkowy"))
        {
            globalPodkowy = 0;
        }
        // GetInt already returns 0 for a missing key, so the branch above has no lasting effect.
        globalPodkowy = PlayerPrefs.GetInt("globalPodkowy");
        text.text = string.Empty + globalPodkowy;
    }

    // Update is called once per frame
    void Update()
    {
    }

}
