/*
 * Cycles the menu language with a flag button, saves the choice in PlayerPrefs and tells
 * chooseLanguage and menuControl to refresh their texts. Also starts the Google Mobile Ad plugin
 * once at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeLanguage : MonoBehaviour {
	public chooseLanguage choosen;
    public menuControl menuReload;
    public Sprite[] flaga;
    private int nrLanguage;
    public Image flagaImage;
    // Use this for initialization
    void Awake () {
		choosen = FindObjectOfType<chooseLanguage> ();
        menuReload = FindObjectOfType<menuControl>();
        // With no saved key the language starts at 0.
        if (!PlayerPrefs.HasKey("chooseLanguageHorse"))
            nrLanguage = 0;
        else
            nrLanguage = PlayerPrefs.GetInt("chooseLanguageHorse");
        // flaga is indexed by language number.
        flagaImage.sprite = flaga[nrLanguage];

      
    }
    // Use this for initialization
    void Start()
    {
        // Init runs only if the plugin is not yet set up.
        if (!GoogleMobileAd.IsInited)
        {
            GoogleMobileAd.Init();
        }
    }


    public void wybor()
    {
        SoundManager.instance.buttons.Play();
        // Index 2 is skipped and 10 wraps to 0, so presses go 0, 1, 3, 4 up to 9, then 0; flaga
        // needs at least ten sprites.
        nrLanguage+=1;
        if (nrLanguage == 2)
        {
            nrLanguage = 3;
        }
        if(nrLanguage>= 10)
        {
            nrLanguage = 0;
        }
        flagaImage.sprite = flaga[nrLanguage];
        // The choice is saved before the listeners reload their texts.
        PlayerPrefs.SetInt("chooseLanguageHorse", nrLanguage);
        choosen.changeLangFlag(nrLanguage);
        menuReload.reloadTxt();
    }
}
