/*
 * Shows the saved texture choice on this object and lets UI calls switch it for 10 coins. Start
 * reads materialSkory and applies Mat1 to Mat7 for values 1 to 7. Each MaterialN method acts only
 * if that texture isn't already shown; it then sets skoraMatGra.wybor, subtracts coins through
 * podkowyGlobal.instance and saves N under materialSkory. That instance is set in podkowyGlobal's
 * Start, so these calls need it started first.
 */
using UnityEngine;
using UnityEngine.UI;

public class skoramaterial : MonoBehaviour {

    public static skoramaterial instance;

    public Texture Mat1;
    public Texture Mat2;
    public Texture Mat3;
    public Texture Mat4;
    public Texture Mat5;
    public Texture Mat6;
    public Texture Mat7;

    public static int wybor;

    void Start()
    {
        // The static instance exists only after Start has run.
        instance = this;

        // With no saved key the first texture is the default.
        if (!PlayerPrefs.HasKey("materialSkory"))
        {
            wybor = 1;
        }
        else
            wybor = PlayerPrefs.GetInt("materialSkory");
        // Values outside 1 to 7 leave the renderer's own texture.
        switch (wybor)
        {
            case 1:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat1);
                break;

            case 2:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat2);
                break;

            case 3:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat3);
                break;

            case 4:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat4);
                break;

            case 5:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat5);
                break;
            case 6:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat6);
                break;
            case 7:
                GetComponent<Renderer>().material.SetTexture("_MainTex", Mat7);
                break;
        }

    }
    /// <summary>
    /// Clicking the texture already shown charges nothing, because the comparison skips the whole
    /// body.
    /// </summary>
    public void Material1()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat1)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat1);
            // Only the static field changes here; skoraMatGra's renderer updates only when its
            // skinChange runs and rereads the saved key.
            skoraMatGra.wybor = 1;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            // PlayerPrefs.SetInt writes to memory; the value persists across sessions once Unity
            // saves prefs, for example on quit or through PlayerPrefs.Save.
            PlayerPrefs.SetInt("materialSkory", 1);
        }
    }
    public void Material2()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat2)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat2);
            skoraMatGra.wybor = 2;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            PlayerPrefs.SetInt("materialSkory", 2);
        }
    }
    public void Material3()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat3)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat3);
            skoraMatGra.wybor = 3;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            PlayerPrefs.SetInt("materialSkory", 3);
        }
    }
    public void Material4()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat4)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat4);
            skoraMatGra.wybor = 4;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            PlayerPrefs.SetInt("materialSkory", 4);
        }
    }
    public void Material5()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat5)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat5);
            skoraMatGra.wybor = 5;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            PlayerPrefs.SetInt("materialSkory", 5);
        }
    }

    public void Material6()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat6)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat6);
            skoraMatGra.wybor = 6;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            PlayerPrefs.SetInt("materialSkory", 6);
        }
    }

    public void Material7()
    {
        if (GetComponent<Renderer>().material.mainTexture != Mat7)
        {
            GetComponent<Renderer>().material.SetTexture("_MainTex", Mat7);
            skoraMatGra.wybor = 7;
            podkowyGlobal.instance.ZabierzPodkowy(10);

            PlayerPrefs.SetInt("materialSkory", 7);

        }
    }
}
