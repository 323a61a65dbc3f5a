/*
 * Runs the main menu: fills its labels from the shared language table, keeps a once-per-day donate
 * state in PlayerPrefs, and switches between the button, quit, tips, donate and joystick panels.
 * Each panel method activates exactly one of those five panels, hides the rest and then plays the
 * shared button sound. The joystick choice is stored only as the presence of the joystickSave key,
 * read when its panel opens and flipped by changeJoustick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Advertisements;

public class menuControl : MonoBehaviour {

    public GameObject panelQuit;
    public GameObject panelBtns;
    public GameObject panelTips;
    public GameObject panelDonate;
    public GameObject btnDonate;
    public GameObject joystickPanel;
    public Image JoystickImage;
    public Text chooseTXT;
    public Text infoBagTXT;
    public Text diamentyTXT;
    public Text cristalTXT;
    public Text keysTXT;
    public Text RuneTXT;
    public Text CoinsTXT;
    public Text ekwipTXT;
    public Text wymianaTXT;
    public Text useTXT;
    public Text removeTXT;
    public Text desmouthTXT;
    public Text czasTXT;
    public Text eatTXT;
    public Text attackTXT;
    public Text rearTXT;
    public Text jumpTXT;
    public Text appleTXT;
    public Text waterTXT;
    public Text horseTXT;
    public Text btnsTXT;
    public Text potTXT;
    public Text camTXT;
    public Text wayTXT;
    public Text mapTXT;
    public Text hpTXT;
    public Text eatBarTXT;
    public Text drinkBarTXT;
    public Text expBarTXT;
    public Text quitTXT;
    public Text donateTXT;
    public Text joyTXT;

    /// <summary>
    /// Day of the year of the last donate reset, kept in step with the dayDonate key.
    /// </summary>
    private int nrDay;
    /// <summary>
    /// Index 0 is shown while joystickSave is absent and index 1 while it is present;
    /// changeJoustick compares against index 0 to read the current state.
    /// </summary>
    public Sprite[] joySprite;

    void Start()
    {
        reloadTxt();
        if (!PlayerPrefs.HasKey("dayDonate"))
        {
            // On first launch today is only recorded and nothing is cleared.
            nrDay = DateTime.Now.DayOfYear;
            PlayerPrefs.SetInt("dayDonate", nrDay);

        }
        else
        {
            nrDay = PlayerPrefs.GetInt("dayDonate");
            // On a new day, for example stored 45 and today 46, the new day is saved and
            // isDonateSave and WingsSave are deleted, which re-enables the donate button below.
            if(nrDay != DateTime.Now.DayOfYear)
            {
                nrDay = DateTime.Now.DayOfYear;
                PlayerPrefs.SetInt("dayDonate", nrDay);
                PlayerPrefs.DeleteKey("isDonateSave");
                PlayerPrefs.DeleteKey("WingsSave");
            }
        }

        // Once isDonateSave exists, the donate button stays disabled for the rest of that day.
        if (PlayerPrefs.HasKey("isDonateSave"))
        {
            btnDonate.GetComponent<Button>().interactable = false;
        }
        else {

            btnDonate.GetComponent<Button>().interactable = true;
        }
            
        // panelBtns keeps its scene state; only the other four panels start hidden.
        panelQuit.SetActive(false);
        panelTips.SetActive(false);
        panelDonate.SetActive(false);
        joystickPanel.SetActive(false);

        // Sets the shared static scene name to Gra1 every time the menu starts.
        dataItem.nazwaScenyLoad = "Gra1";
    }

    /// <summary>
    /// Language entries 20 to 50 map in order onto these labels; entries 51 and 52 are used by the
    /// joystick panel, so the table needs at least 53 entries.
    /// </summary>
    public void reloadTxt() {
        chooseTXT.text = chooseLanguage.chooseLang[20];
        infoBagTXT.text = chooseLanguage.chooseLang[21];
        diamentyTXT.text = chooseLanguage.chooseLang[22];
        cristalTXT.text = chooseLanguage.chooseLang[23];
        keysTXT.text = chooseLanguage.chooseLang[24];
        RuneTXT.text = chooseLanguage.chooseLang[25];
        CoinsTXT.text = chooseLanguage.chooseLang[26];
        ekwipTXT.text = chooseLanguage.chooseLang[27];
        wymianaTXT.text = chooseLanguage.chooseLang[28];
        useTXT.text = chooseLanguage.chooseLang[29];
        removeTXT.text = chooseLanguage.chooseLang[30];
        desmouthTXT.text = chooseLanguage.chooseLang[31];
        czasTXT.text = chooseLanguage.chooseLang[32];
        eatTXT.text = chooseLanguage.chooseLang[33];
        attackTXT.text = chooseLanguage.chooseLang[34];
        rearTXT.text = chooseLanguage.chooseLang[35];
        jumpTXT.text = chooseLanguage.chooseLang[36];
        appleTXT.text = chooseLanguage.chooseLang[37];
        waterTXT.text = chooseLanguage.chooseLang[38];
        horseTXT.text = chooseLanguage.chooseLang[39];
        btnsTXT.text = chooseLanguage.chooseLang[40];
        potTXT.text = chooseLanguage.chooseLang[41];
        camTXT.text = chooseLanguage.chooseLang[42];
        wayTXT.text = chooseLanguage.chooseLang[43];
        mapTXT.text = chooseLanguage.chooseLang[44];
        hpTXT.text = chooseLanguage.chooseLang[45];
        eatBarTXT.text = chooseLanguage.chooseLang[46];
        drinkBarTXT.text = chooseLanguage.chooseLang[47];
        expBarTXT.text = chooseLanguage.chooseLang[48];
        quitTXT.text = chooseLanguage.chooseLang[49];
        donateTXT.text = chooseLanguage.chooseLang[50];
    }

    public void playGame()
    {       
        SceneManager.LoadScene("loading_ToMenu");
        soundBtn();

    }
    public void quitGame()
    {

        Application.Quit();
        soundBtn();
    }

    /// <summary>
    /// Returns to the button panel; yesDonate does the same.
    /// </summary>
    public void noQuit()
    {
        panelQuit.SetActive(false);
        panelTips.SetActive(false);
        panelBtns.SetActive(true);
        panelDonate.SetActive(false);
        joystickPanel.SetActive(false);
        soundBtn();

    }

    public void panelQuitOpen()
    {
        panelQuit.SetActive(true);
        panelTips.SetActive(false);
        panelBtns.SetActive(false);
        panelDonate.SetActive(false);
        joystickPanel.SetActive(false);
        soundBtn();
    }

    public void panelTipsOpen()
    {
        panelQuit.SetActive(false);
        panelTips.SetActive(true);
        panelDonate.SetActive(false);
        panelBtns.SetActive(false);
        joystickPanel.SetActive(false);
        soundBtn();
    }

    public void yesDonate() {
        panelQuit.SetActive(false);
        panelTips.SetActive(false);
        panelDonate.SetActive(false);
        panelBtns.SetActive(true);
        joystickPanel.SetActive(false);
        soundBtn();
    }

    public void panelDonateOpen()
    {
        panelQuit.SetActive(false);
        panelTips.SetActive(false);
        panelBtns.SetActive(false);
        panelDonate.SetActive(true);
        joystickPanel.SetActive(false);
        soundBtn();
    }

    public void panelJoystickOpen() {
        panelQuit.SetActive(false);
        panelTips.SetActive(false);
        panelBtns.SetActive(false);
        panelDonate.SetActive(false);
        joystickPanel.SetActive(true);

        // Only the key's presence matters here; its stored value is never read.
        if (!PlayerPrefs.HasKey("joystickSave"))
        {
            joyTXT.text = chooseLanguage.chooseLang[51];
            JoystickImage.sprite = joySprite[0];
        }
        else {
            joyTXT.text = chooseLanguage.chooseLang[52];
            JoystickImage.sprite = joySprite[1];
        }

        soundBtn();
    }

    public void changeJoustick() {

        // The current sprite is the state: the default sprite switches to the alternative one and
        // saves the key, and any other sprite deletes the key and reverts. Unlike the panel
        // methods, this plays no button sound.
        if (JoystickImage.sprite == joySprite[0])
        {
            PlayerPrefs.SetInt("joystickSave",1);
            joyTXT.text = chooseLanguage.chooseLang[52];
            JoystickImage.sprite = joySprite[1];
        }
        else
        {
            PlayerPrefs.DeleteKey("joystickSave");
            joyTXT.text = chooseLanguage.chooseLang[51];
            JoystickImage.sprite = joySprite[0];
        }

    }

    /// <summary>
    /// Requires SoundManager.instance to exist whenever any menu action runs.
    /// </summary>
    public void soundBtn()
    {
    SoundManager.instance.buttons.Play();
    }

    /// <summary>
    /// Plays the button sound, then opens an external web page in the browser.
    /// </summary>
    public void linczek()
    {
        soundBtn();
        Application.OpenURL("https://www.facebook.com/ExampleStudio/");
        
    }


}
