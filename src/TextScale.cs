using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class TextScale : MonoBehaviour {
    /// <summary>
    /// Singleton set in Awake; the last TextScale to wake overwrites it, and every cross-script
    /// call here goes through it.
    /// </summary>
    public static TextScale instance;

    private GameObject myBag, BagsIcoGO, bagChestGo, infoNoPlace, shopPanel, noForHorsePanel, questionFullBag, notForRider;

    private Text lpStars, lpKrysztaly, lpPodkowy, lpKey, lpRune, bagsNr, TXTnoPlace;

	[Header("save for id various items")]
	[Header("apple 9, pumpkin 10, coco 11, leather 12, tusk 13, potLow 14, potHigh 15")]
	public List<int> nrOfItems = new List<int>();

	[Header("tip 0 - open equip, 1 - open bag, 2 -bag inside")]
	public List<bool> Tipsy = new List<bool>(); 

    public int globalGwiazdki, globalKrysztaly, globalPodkowy, globalKeys, globalRune;

	public int lpBoarTusk,lpWolfLeather;

	/// <summary>
	/// Count of pending bag pickups shown on the bag icon; openBagIcoOn raises it and openingBag
	/// lowers it.
	/// </summary>
	public int valueBagIco;

	public int lpApples, lpCoco, lpPumpkin, lpChest;

	/// <summary>
	/// Per-slot counts loaded from the keys "lpFistyAll0" to "lpFistyAll8"; needs at least nine
	/// elements or loadVarious throws.
	/// </summary>
	public int[] fisty;

	public int[] idFist;
    /// <summary>
    /// Receives the index of every slot that had a saved key during loadVarious.
    /// </summary>
    private List<int> listOfFist = new List<int>();

    private GameObject panelGameOver, panelQuit, potRedLowGO, potRedHighGO, fingerTpsGO;

    private Text OverContunueTXT, OverHomeTXT, nrRedPotsTXT;

    private int nrRedPotsLow, nrRedPotsHigh;

    /// <summary>
    /// Fixed at five slots, the largest count Awake assigns; only the first lpCanvasSellers entries
    /// are filled.
    /// </summary>
    private GameObject[] canvasSellers = new GameObject[5];
    private int lpCanvasSellers;

    /// <summary>
    /// Runs before any Start in the scene. The objects are looked up while still active, because
    /// GameObject.Find does not see inactive objects. They are hidden afterwards, at the end of
    /// Awake or, for myBag and shopPanel, in Start.
    /// </summary>
    void Awake() {
        instance = this;

        panelGameOver = GameObject.Find("Canvas/GameOver");
        OverContunueTXT = panelGameOver.transform.FindChild("HERE").GetComponent<Text>();
        OverHomeTXT = panelGameOver.transform.FindChild("home").GetComponent<Text>();

        myBag = GameObject.Find("Canvas/bagEquip");
        BagsIcoGO = GameObject.Find("Canvas/bagOpen");
        bagChestGo = GameObject.Find("Canvas/bagChest");

        lpStars = GameObject.Find("Canvas/equip/equipPodklad/starsTxt").GetComponent<Text>();
        lpKrysztaly = GameObject.Find("Canvas/equip/equipPodklad/krysztalyTxt").GetComponent<Text>();
        lpPodkowy = GameObject.Find("Canvas/equip/equipRuneKey/podkowyTxt").GetComponent<Text>();
        lpKey = GameObject.Find("Canvas/equip/equipPodklad/keysTXT").GetComponent<Text>();
        lpRune = GameObject.Find("Canvas/equip/equipRuneKey/runeTXT").GetComponent<Text>();
        bagsNr = GameObject.Find("Canvas/bagOpen/TextNrBugs").GetComponent<Text>();

        noForHorsePanel = GameObject.Find("Canvas/infoNoHorse");

        potRedLowGO = GameObject.Find("Canvas/PotRed/potLow");
        potRedHighGO = GameObject.Find("Canvas/PotRed/potHigh");
        nrRedPotsTXT = GameObject.Find("Canvas/PotRed/potkiRedTXT").GetComponent<Text>();

        infoNoPlace = GameObject.Find("Canvas/infoNoPlace");
        TXTnoPlace = GameObject.Find("Canvas/infoNoPlace/noSpaceTxt").GetComponent<Text>();

        shopPanel = GameObject.Find("Canvas/ShopPanel/Buy");

        questionFullBag = GameObject.Find("Canvas/infoBagFull");

        //TUTORIAL
        fingerTpsGO = GameObject.Find("Canvas/finger");

        notForRider = GameObject.Find("Canvas/dungeonNoRider");

        panelQuit = GameObject.Find("Canvas/quitGame");

        // Scene name picks how many CanvasSeller objects exist: "Gra1" has CanvasSeller0 to
        // CanvasSeller4, "WinterScene" has two. In any other scene the count stays 0, so no seller
        // canvas is found.
        if(SceneManager.GetActiveScene().name=="Gra1")
        {
            lpCanvasSellers = 5;
        }
        else if(SceneManager.GetActiveScene().name == "WinterScene")
        {
            lpCanvasSellers = 2;
        }

        for (int i = 0; i < lpCanvasSellers; i++)
        {
            canvasSellers[i] = GameObject.Find("CanvasSeller" + i);
            canvasSellers[i].SetActive(false);
        }

        // checkTips must run before the copy so that tipSave holds the loaded tutorial flags; the
        // loop reads tipSave at each index of Tipsy.
        dataItem.checkTips();

        for(int i = 0; i < Tipsy.Count;i++)
        {
            Tipsy[i] = dataItem.tipSave[i];
        }

        // reset position tips
        fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(98.4f, 152.04f, 0);
        fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 0, -31);

        fingerTpsGO.SetActive(false);
        infoNoPlace.SetActive(false);

        panelGameOver.SetActive(false);
        BagsIcoGO.SetActive(false);
        bagChestGo.SetActive(false);
        noForHorsePanel.SetActive(false);
        questionFullBag.SetActive(false);
        notForRider.SetActive(false);
        panelQuit.SetActive(false);

        // Loading happens only after the pot icons and counter Texts above are found, because
        // loadVarious writes into them.
        loadVarious();
        // Pending bag pickups are not persisted; each scene load starts the icon count at zero.
        valueBagIco = 0;
    }

    // Use this for initialization
    void Start () {
        // Text is filled in Start rather than Awake so that chooseLanguage and bagEquipOK, which
        // are reached statically, have had their own Awake. Indices 7, 11, 13, 14, 17 and 18 of
        // chooseLang must exist.
        noForHorsePanel.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[7];
        TXTnoPlace.text = chooseLanguage.chooseLang[11];

        questionFullBag.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[13];

        notForRider.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[14];

        OverHomeTXT.text = chooseLanguage.chooseLang[17];
        OverContunueTXT.text = chooseLanguage.chooseLang[18];

        // The bag is reset while myBag is still active, then hidden.
        bagEquipOK.instance.ResetBag();
        myBag.SetActive(false);

        shopPanel.SetActive(false);
	}

    /// <summary>
    /// Shows the tutorial finger and moves it next to the control for tip idTip. Case 0 puts it at
    /// sibling index 26 and every other case at 41, which sets its draw order among the canvas
    /// children. An id outside 0 to 10 shows the finger wherever it was last placed. Cases 5 and 6
    /// share a pose, as do 7 and 10.
    /// </summary>
    public void changeFingerPos(int idTip)
    {
        fingerTpsGO.SetActive(true);
        switch(idTip)
        {
            case 0:
                fingerTpsGO.transform.SetSiblingIndex(26);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(290.8f, 148.7f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, -15.11f);
                break;
            case 1:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(98.4f, 152.04f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 0, -31);
                break;
            case 2:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(-146.1f, 43.8f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, 18.36f);
                break;
            case 3:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(-189.1f, 87.1f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, -14);
                break;
            case 4:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(106f, 12f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, -14.35f);
                break;
            case 5:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(-16, 40f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, -14.35f);
                break;
            case 6:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(-16, 40f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, -14.35f);
                break;
            case 7:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(151f, -175f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, 26.13f);
                break;
            case 8:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(193f, -102f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, 18.01f);
                break;
            case 9:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(-326f, 176f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 0, -45.32f);
                break;
            case 10:
                fingerTpsGO.transform.SetSiblingIndex(41);
                fingerTpsGO.GetComponent<RectTransform>().localPosition = new Vector3(151f, -175f, 0);
                fingerTpsGO.GetComponent<RectTransform>().localEulerAngles = new Vector3(0, 180, 26.13f);
                break;
        }
    }

    /// <summary>
    /// Marks tip idTip as seen through dataItem.savingTips, so checks on dataItem.tipSave skip it
    /// later, then hides the finger.
    /// </summary>
    public void offFinger(int idTip)
    {
        dataItem.savingTips(idTip);
        fingerTpsGO.SetActive(false);
    }

    /// <summary>
    /// Hides the finger but leaves the tip unsaved, so it can be shown again.
    /// </summary>
    public void offFingerNoSave()
    {
        fingerTpsGO.SetActive(false);
    }

    /// <summary>
    /// Rebuilds every counter from PlayerPrefs. A missing key means zero, and for the items that
    /// have one, a present key sets the matching dataItem save flag. After loading it refreshes the
    /// counter Texts and copies the bag counts into nrOfItems.
    /// </summary>
    public void loadVarious()
    {
        //low pots
        if (!PlayerPrefs.HasKey("saveRedPotsLow"))
        {
            nrRedPotsLow = 0;
            dataItem.potLowSave = false;
        }
        else
        {
            nrRedPotsLow = PlayerPrefs.GetInt("saveRedPotsLow");
            dataItem.potLowSave = true;
        }

        //high pots
        if (!PlayerPrefs.HasKey("saveRedPotsHigh"))
        {
            nrRedPotsHigh = 0;
            dataItem.potHighSave = false;

        }
        else
        {
            dataItem.potHighSave = true;
            nrRedPotsHigh = PlayerPrefs.GetInt("saveRedPotsHigh");
        }

        // Which pot icon shows depends on the "useRedPot*" keys, not on the counts. If both keys
        // exist, the low branch wins because it is tested first.
        if(!PlayerPrefs.HasKey("useRedPotLow")&& !PlayerPrefs.HasKey("useRedPotHigh"))
        {
            potRedLowGO.SetActive(false);
            potRedHighGO.SetActive(false);
            nrRedPotsTXT.text = string.Empty;
        }
        else if (PlayerPrefs.HasKey("useRedPotLow"))
        {
            potRedLowGO.SetActive(true);
            potRedHighGO.SetActive(false);
            nrRedPotsTXT.text = string.Empty + nrRedPotsLow;
        }
        else if (PlayerPrefs.HasKey("useRedPotHigh"))
        {
            potRedLowGO.SetActive(false);
            potRedHighGO.SetActive(true);
            nrRedPotsTXT.text = string.Empty + nrRedPotsHigh;
        }

        //Reset Podkowy
        if (!PlayerPrefs.HasKey("globalPodkowy"))
            { globalPodkowy = 0; }
        else
        { globalPodkowy = PlayerPrefs.GetInt("globalPodkowy"); }

        //BoarTusk
        if (!PlayerPrefs.HasKey("lpBoarTusk"))
            { lpBoarTusk = 0; }
        else
        {
            lpBoarTusk = PlayerPrefs.GetInt("lpBoarTusk"); dataItem.tuskSave = true;
        }

        //WolfLeather
        if (!PlayerPrefs.HasKey("lpWolfLeather"))
        { lpWolfLeather = 0; }
        else
        { lpWolfLeather = PlayerPrefs.GetInt("lpWolfLeather"); dataItem.leatherSave = true; }


        // Reads nine fist slots; each one with a saved key is added to listOfFist and flagged in
        // dataItem.fistSave, which must also have at least nine entries.
        for (int i=0;i<9;i++)
        {
            if(!PlayerPrefs.HasKey("lpFistyAll" + i))
            { fisty[i] = 0; }
            else
            {
                fisty[i] = PlayerPrefs.GetInt("lpFistyAll" + i);
                listOfFist.Add(i);
                dataItem.fistSave[i] = true;
            }
        }

        //apples
        if (!PlayerPrefs.HasKey("lpApplesBag"))
        {
            lpApples = 0;
            dataItem.appleSave = false;
        }
        else
        {
            lpApples = PlayerPrefs.GetInt("lpApplesBag");
            dataItem.appleSave = true;
        }

        //pumpkin
        if (!PlayerPrefs.HasKey("lpPumpkinssBag"))
        {
            lpPumpkin = 0;
            dataItem.dynieSave = false;

        }
        else
        {
            lpPumpkin = PlayerPrefs.GetInt("lpPumpkinssBag");
            dataItem.dynieSave = true;
        }

        //cocos
        if (!PlayerPrefs.HasKey("lpCocosBag"))
        {
            lpCoco = 0;
            dataItem.koskosySave = false;

        }
        else { dataItem.koskosySave = true; lpCoco = PlayerPrefs.GetInt("lpCocosBag"); }

        //stars
        if (!PlayerPrefs.HasKey("globalGwiazdki"))
        {
            globalGwiazdki = 0;
        }
        else
        {
            dataItem.blueStarSave = true;
            globalGwiazdki = PlayerPrefs.GetInt("globalGwiazdki");
        }

        //Krysztaly
        if (!PlayerPrefs.HasKey("globalKrysztaly"))
        { globalKrysztaly = 0; }
        else
        { globalKrysztaly = PlayerPrefs.GetInt("globalKrysztaly"); }

        //Keys
        if (!PlayerPrefs.HasKey("globalKeys"))
        { globalKeys = 0; }
        else
        { globalKeys = PlayerPrefs.GetInt("globalKeys"); }

        // reset rune
        if (!PlayerPrefs.HasKey("globalRune"))
        { globalRune = 0; }
        else
        { globalRune = PlayerPrefs.GetInt("globalRune"); }

        // reset chest
        if (!PlayerPrefs.HasKey("lpChestBag"))
        { lpChest = 0; }
        else
        { dataItem.chestSave = true; lpChest = PlayerPrefs.GetInt("lpChestBag"); }

        
        //wyświetlenie tekstów
        lpKrysztaly.text = string.Empty + globalKrysztaly;
		lpPodkowy.text = string.Empty + globalPodkowy;
        lpStars.text = string.Empty + globalGwiazdki;
        lpKey.text = string.Empty + globalKeys;
        lpRune.text = string.Empty + globalRune;


		// Slot order matches checkRemoveItem ids: 0 apples, 1 pumpkin, 2 coco, 3 leather, 4 tusk,
		// 5 chest, 6 globalGwiazdki, 7 low pots, 8 high pots. Note 3 and 4 are written out of
		// order.
		nrOfItems[0] = lpApples;
		nrOfItems[1] = lpPumpkin;
		nrOfItems[2] = lpCoco;
		nrOfItems[4] = lpBoarTusk;
		nrOfItems[3] = lpWolfLeather;
		nrOfItems[5] = lpChest;
		nrOfItems[6] = globalGwiazdki;
		nrOfItems[7] = nrRedPotsLow;
		nrOfItems[8] = nrRedPotsHigh;

	}



	/// <summary>
	/// The sound plays on every press, but a pot is used only when dataItem.fullLive and
	/// dataItem.potIsUse are both false. Setting potIsUse blocks further use until something clears
	/// it, presumably the timer started next. valuePot 0 uses a low pot and restores 0.5, 1 uses a
	/// high pot and restores 1; any other value sets potIsUse and starts the timer without using a
	/// pot.
	/// </summary>
	public void useRedPot(int valuePot)
    {
        instance.AudioUI(4);

        if (!dataItem.fullLive && !dataItem.potIsUse)
        {
            dataItem.potIsUse = true;
            SlupekJedzenie.instance.activeTimerPot();

            switch (valuePot)
            {
                //low potion
                case 0:
                    usunRedPot(1, 0);
                    SlupekJedzenie.instance.zadowolenieRestart(0.5f);
                    break;

                //high potion
                case 1:
                    usunRedPot(1, 1);
                    SlupekJedzenie.instance.zadowolenieRestart(1f);
                    break;
            }
        }
    }

    /// <summary>
    /// Adds value pots of type idPot (0 low, 1 high), saves the new total and sets the type's save
    /// flag. The HUD number is refreshed only if that type is the one currently selected.
    /// </summary>
    public void dodajRedPot(int value, int idPot)
    {
        AudioUI(4);
        switch (idPot)
        {
            case 0:
                nrRedPotsLow += value;
                PlayerPrefs.SetInt("saveRedPotsLow", nrRedPotsLow);
                dataItem.potLowSave = true;

                if (PlayerPrefs.HasKey("useRedPotLow"))
                {
                    nrRedPotsTXT.text = string.Empty + nrRedPotsLow;
                }
                break;
            case 1:
                nrRedPotsHigh += value;
                dataItem.potHighSave = true;


                PlayerPrefs.SetInt("saveRedPotsHigh", nrRedPotsHigh);
                if (PlayerPrefs.HasKey("useRedPotHigh"))
                {
                    nrRedPotsTXT.text = string.Empty + nrRedPotsHigh;
                }
                break;
        }
    }

    /// <summary>
    /// Subtracts and saves first. If the count reaches zero or below, checkRemoveItem then deletes
    /// the key just written. Example: with 1 low pot selected, removing 1 saves 0, then deletes
    /// "saveRedPotsLow" and "useRedPotLow", hides the low icon and clears the HUD number.
    /// </summary>
    public void usunRedPot(int value, int idPot)
    {
        switch (idPot)
        {
            case 0:
                nrRedPotsLow -= value;
                PlayerPrefs.SetInt("saveRedPotsLow", nrRedPotsLow);
                if (PlayerPrefs.HasKey("useRedPotLow"))
                {
                    nrRedPotsTXT.text = string.Empty + nrRedPotsLow;
                }

                if (nrRedPotsLow <= 0)
                {
                    checkRemoveItem(7);
                }
                break;
            case 1:
                nrRedPotsHigh -= value;
                PlayerPrefs.SetInt("saveRedPotsHigh", nrRedPotsHigh);

                if (PlayerPrefs.HasKey("useRedPotHigh"))
                {
                    nrRedPotsTXT.text = string.Empty + nrRedPotsHigh;
                }

                if (nrRedPotsHigh <= 0)
                {
                    checkRemoveItem(8);
                }

                break;
        }
    }

    /// <summary>
    /// Selects which pot type the HUD shows. Storing one "useRedPot*" key and deleting the other
    /// leaves only one selected. The HUD number becomes valuePot as passed in, not the saved count.
    /// </summary>
    public void usePotinBag(int valuePot, int idPot, Sprite potImage)
    {
        switch (idPot)
        {
            case 0:
                PlayerPrefs.SetInt("useRedPotLow", valuePot);
                PlayerPrefs.DeleteKey("useRedPotHigh");

                potRedLowGO.SetActive(true);
                potRedHighGO.SetActive(false);

				potRedLowGO.GetComponent<Image>().sprite = potImage;


                break;
            case 1:
                PlayerPrefs.SetInt("useRedPotHigh", valuePot);
                PlayerPrefs.DeleteKey("useRedPotLow"); 

                potRedLowGO.SetActive(false);
                potRedHighGO.SetActive(true);

				potRedHighGO.GetComponent<Image>().sprite = potImage;

                break;
        }
        nrRedPotsTXT.text = string.Empty + valuePot;
    }

    /// <summary>
    /// Disables movement input through JoystickEvent and raises SlupekJedzenie.chestBool while the
    /// chest view is open.
    /// </summary>
    public void openBagChest()
    {
        SoundManager.instance.bagOpen.Play();
        JoystickEvent.instance.sterowanieONoff(false);
        SlupekJedzenie.instance.chestBool = true;
        bagChestGo.SetActive(true);
    }



    /// <summary>
    /// Clears chestBool and hides the view; movement input is not re-enabled here.
    /// </summary>
    public void closeBagChest()
    {
        SlupekJedzenie.instance.chestBool = false;
        bagChestGo.SetActive(false);
    }

    /// <summary>
    /// Each call adds one pending pickup. Example: two calls in a row show " 2" on the icon.
    /// </summary>
    public void openBagIcoOn()
    {
        valueBagIco++;

        BagsIcoGO.SetActive(true);
        bagsNr.text = " " + valueBagIco;
    }

	/// <summary>
	/// Consumes one pending pickup and saves bag tip 1. It hides the icon once the count reaches
	/// zero, then closes and reopens the bag through SlupekJedzenie. If tip 2 has not been seen, it
	/// sets Time.timeScale to 1 and shows the finger at the inside-bag tip.
	/// </summary>
	public void openingBag()
    {
        instance.offFinger(1);
        AudioUI(0);
        valueBagIco--;
        bagsNr.text = " " + valueBagIco;
        if (valueBagIco <= 0)
        {
            BagsIcoGO.SetActive(false);
        }
        SlupekJedzenie.instance.bagClose();

        SlupekJedzenie.instance.bagOpen();

        // tutorial on open

        if (!dataItem.tipSave[2])
        {
            Time.timeScale = 1;
            instance.changeFingerPos(2);
        }

    }

    public void infoOK()
    {
        infoNoPlaceOnOff(0,false);
    }

    /// <summary>
    /// value 0 hides the "no place" info with a button sound; any other value shows it with the
    /// info sound. Both branches of hierarhyChange apply the same hierarchy position, 34.
    /// </summary>
    public void infoNoPlaceOnOff(int value, bool hierarhyChange)
    {
        if (value == 0) //off
        {
            AudioUI(0);
            infoNoPlace.GetComponent<setHierarhyPos>().change(34);
            infoNoPlace.SetActive(false);

        }
        else //on
        {
            AudioUI(1);
            infoNoPlace.SetActive(true);
            if(hierarhyChange)
            {
                infoNoPlace.GetComponent<setHierarhyPos>().change(34);
            }
            else
            {
                infoNoPlace.GetComponent<setHierarhyPos>().change(34);
            }
        }
    }


   // indywidualne itemy
    #region special
    public void DodanieRune(int wartosc)
    {
        AudioUI(5);
        globalRune = globalRune + wartosc;

        lpRune.text = string.Empty + globalRune;

        PlayerPrefs.SetInt("globalRune", globalRune);
    }

    /// <summary>
    /// No lower bound here: the result is saved even if it goes negative.
    /// </summary>
    public void UsunRune(int wartosc)
    {
        globalRune = globalRune - wartosc;

        lpRune.text = string.Empty + globalRune;

        PlayerPrefs.SetInt("globalRune", globalRune);
    }

    public void DodanieKeys(int wartosc)
    {
        AudioUI(6);
        globalKeys = globalKeys + wartosc;

        lpKey.text = string.Empty + globalKeys;

        PlayerPrefs.SetInt("globalKeys", globalKeys);
    }

    public void UsunKeys(int wartosc)
    {
        globalKeys -= wartosc;

        lpKey.text = string.Empty + globalKeys;

        PlayerPrefs.SetInt("globalKeys", globalKeys);
    }

    #endregion

    // zebranie gwiazdek
    public void DodanieGwiazdek(int wartosc)
	{
        SoundManager.instance.star.Play();
        globalGwiazdki += wartosc;

		lpStars.text = string.Empty + globalGwiazdki;

        dataItem.blueStarSave = true;

        PlayerPrefs.SetInt ("globalGwiazdki", globalGwiazdki);

    }

    /// <summary>
    /// When the result is exactly zero the key is deleted through checkRemoveItem(6) instead of
    /// being saved. A negative result is still saved.
    /// </summary>
    public void UsunGwiazdki(int wartosc)
    {
        globalGwiazdki -= wartosc;

        lpStars.text = string.Empty + globalGwiazdki;

        if (globalGwiazdki!= 0)
        {
            PlayerPrefs.SetInt("globalGwiazdki", globalGwiazdki);
        } else
        {
            checkRemoveItem(6);
        }

        
    }



	public void DodanieKrysztaly(int wartosc)
	{
        AudioUI(3);
        globalKrysztaly = globalKrysztaly + wartosc;

		lpKrysztaly.text = string.Empty + globalKrysztaly;

        PlayerPrefs.SetInt("globalKrysztaly", globalKrysztaly);
    }

	public void UsunKrysztaly(int wartosc)
	{
		globalKrysztaly = globalKrysztaly - wartosc;

		lpKrysztaly.text = string.Empty + globalKrysztaly;

        PlayerPrefs.SetInt("globalKrysztaly", globalKrysztaly);
    }

	public void DodaniePodkowa(int value){
        AudioUI(2);
		globalPodkowy = globalPodkowy + value;

		lpPodkowy.text =  string.Empty + globalPodkowy;

		PlayerPrefs.SetInt ("globalPodkowy", globalPodkowy);
	}
	/// <summary>
	/// Unlike the other Usun methods, this one plays the same coin sound as adding.
	/// </summary>
	public void UsunPodkowa(int value){
        AudioUI(2);
        globalPodkowy = globalPodkowy - value;

		lpPodkowy.text =  string.Empty + globalPodkowy;

		PlayerPrefs.SetInt ("globalPodkowy", globalPodkowy);
	}

	public void DodanieWolfLeather(int wartosc)
	{
        AudioUI(7);
        lpWolfLeather = lpWolfLeather + wartosc;


		PlayerPrefs.SetInt ("lpWolfLeather", lpWolfLeather);
		dataItem.leatherSave = true;
	}

	/// <summary>
	/// Exactly zero removes the item; a negative result is saved as is. The same check is used for
	/// tusk, apples, pumpkins and coco below.
	/// </summary>
	public void UsunWolfLeather(int value){

		lpWolfLeather = lpWolfLeather - value;

		if(lpWolfLeather != 0){
			PlayerPrefs.SetInt ("lpWolfLeather", lpWolfLeather);
		}
		else{
			checkRemoveItem (3);
		}
	}

	public void DodanieBoarTusk(int wartosc)
	{
        AudioUI(8);
        lpBoarTusk = lpBoarTusk + wartosc;

		PlayerPrefs.SetInt ("lpBoarTusk", lpBoarTusk);
		dataItem.tuskSave = true;
	}

	public void UsunBoarTusk(int value){

		lpBoarTusk = lpBoarTusk - value;

		if(lpBoarTusk != 0){
			PlayerPrefs.SetInt ("lpBoarTusk", lpBoarTusk);
		}
		else{
			checkRemoveItem (4);
		}
	}


	public void DodanieApples(int wartosc)
	{
		dataItem.appleSave = true;
        lpApples += wartosc;


		PlayerPrefs.SetInt ("lpApplesBag", lpApples);
	}

	public void UsunApples(int wartosc){

		lpApples = lpApples - wartosc;

		if (lpApples != 0) {
			PlayerPrefs.SetInt ("lpApplesBag", lpApples);
		} else {
			checkRemoveItem (0);
		}
	}

    public void DodaniePumpkins(int wartosc)
    {
		dataItem.dynieSave = true;
		lpPumpkin += wartosc;

		PlayerPrefs.SetInt ("lpPumpkinssBag", lpPumpkin);
    }

	public void UsunPumpkins(int wartosc){

		lpPumpkin = lpPumpkin - wartosc;

		if (lpPumpkin != 0) {
			PlayerPrefs.SetInt ("lpPumpkinssBag", lpPumpkin);
		} else {
			checkRemoveItem (1);
		}
	}



	public void DodanieCoco(int wartosc)
	{
		dataItem.koskosySave = true;

        lpCoco += wartosc;
        PlayerPrefs.SetInt ("lpCocosBag", lpCoco);
	}

	public void UsunCoco(int wartosc){

		lpCoco = lpCoco - wartosc;

		if (lpCoco != 0) {
			PlayerPrefs.SetInt ("lpCocosBag", lpCoco);
		} else {
			checkRemoveItem (2);
		}
	}

	public void DodanieChest(int wartosc)
	{
        AudioUI(3);
		dataItem.chestSave = true;
        lpChest = lpChest + wartosc;
        PlayerPrefs.SetInt ("lpChestBag", lpChest);
	}

	/// <summary>
	/// Removing a chest reorders the bag views: chest view 33, info 34, bag 32. Unlike the other
	/// items it uses "&gt; 0", so zero or below deletes the key.
	/// </summary>
	public void UsunChest(int wartosc){

		lpChest = lpChest - wartosc;

        bagChestGo.GetComponent<setHierarhyPos>().change(33);
        infoNoPlace.GetComponent<setHierarhyPos>().change(34);
        myBag.GetComponent<setHierarhyPos>().change(32);

        if (lpChest > 0) {
			PlayerPrefs.SetInt ("lpChestBag", lpChest);
		} else {
			checkRemoveItem (5);
		}
	}



	/// <summary>
	/// Clears one bag item: it deletes its PlayerPrefs key and its dataItem save flag, so the next
	/// loadVarious reads zero. Ids follow nrOfItems order. For pots (7 and 8) it also drops the
	/// selection key and hides that icon, but only if that type was selected.
	/// </summary>
	public void checkRemoveItem(int valueId)
	{
		switch(valueId)
		{
			case 0:
                PlayerPrefs.DeleteKey ("lpApplesBag");
                dataItem.appleSave = false;
                break;
			case 1:
                PlayerPrefs.DeleteKey ("lpPumpkinssBag");
                dataItem.dynieSave = false;
                break;
			case 2:
                PlayerPrefs.DeleteKey ("lpCocosBag");
                dataItem.koskosySave = false;
                break;
			case 3:
                PlayerPrefs.DeleteKey ("lpWolfLeather");
                dataItem.leatherSave = false;
				break;
			case 4:
                PlayerPrefs.DeleteKey ("lpBoarTusk");
                dataItem.tuskSave = false;
                break;
			case 5:
                PlayerPrefs.DeleteKey ("lpChestBag");
                dataItem.chestSave = false;
                break;
			case 6:
                PlayerPrefs.DeleteKey ("globalGwiazdki");
                dataItem.blueStarSave = false;
                break;
			case 7:
                PlayerPrefs.DeleteKey ("saveRedPotsLow");
                dataItem.potLowSave = false;
					if (PlayerPrefs.HasKey ("useRedPotLow")) {
						potRedLowGO.SetActive (false);
						nrRedPotsTXT.text = string.Empty;
                        PlayerPrefs.DeleteKey("useRedPotLow");
                    }
				break;
			case 8:
                PlayerPrefs.DeleteKey ("saveRedPotsHigh");
                dataItem.potHighSave = false;
                if (PlayerPrefs.HasKey ("useRedPotHigh")) {
						potRedHighGO.SetActive (false);
						nrRedPotsTXT.text = string.Empty;
                        PlayerPrefs.DeleteKey("useRedPotHigh");
                    }
				break;
			default:
				break;
		}
	}

    /// <summary>
    /// Works on PlayerPrefs directly rather than the fisty array: GetInt gives 0 for a missing key,
    /// so the first call stores 1. fisty keeps its loaded value until the next loadVarious.
    /// </summary>
    public void dodajFiste(int idFist)
    {
        AudioUI(9);
        int nr = PlayerPrefs.GetInt("lpFistyAll" + idFist) + 1;
        PlayerPrefs.SetInt("lpFistyAll" + idFist, nr);
        dataItem.fistSave[idFist] = true;

        Debug.Log("fistSave" + dataItem.fistSave[idFist]);
    }

    /// <summary>
    /// Deletes the slot's key outright whatever its count, and asks ETPlayer to reset that item.
    /// </summary>
    public void ususFiste(int idFist)
    {
        PlayerPrefs.DeleteKey("lpFistyAll" + idFist);
        dataItem.fistSave[idFist] =false;
        Debug.Log("fistSave" + dataItem.fistSave[idFist]);
        ETPlayer.instance.resetItems(idFist);
    }

    /// <summary>
    /// Sets the slot to an absolute count. A count of zero or below is written and then deleted,
    /// with the same ETPlayer reset as ususFiste.
    /// </summary>
    public void tradeFiste(int idFist, int value)
    {
        AudioUI(9);
        dataItem.fistSave[idFist] = true;
        PlayerPrefs.SetInt("lpFistyAll" + idFist, value);

        if (value <= 0)
        {
            dataItem.fistSave[idFist] = false;
            PlayerPrefs.DeleteKey("lpFistyAll" + idFist);
            ETPlayer.instance.resetItems(idFist);
        }

    }

    /// <summary>
    /// Sets hierarchy positions so the bag (33) draws between the chest view (32) and the info
    /// panel (34). It also hides the info panel, disables movement and shows tip 3 if
    /// dataItem.idAllItemsBag is not negative and the tip is unseen.
    /// </summary>
    public void openMyBag()
    { 
        bagChestGo.GetComponent<setHierarhyPos>().change(32);
        infoNoPlace.GetComponent<setHierarhyPos>().change(34);
        SoundManager.instance.bagOpen.Play();
        infoNoPlaceOnOff(0,false);
        JoystickEvent.instance.sterowanieONoff(false);
        myBag.SetActive(true);
        myBag.GetComponent<setHierarhyPos>().change(33);
        if(dataItem.idAllItemsBag>=0 && !dataItem.tipSave[3])
        {
            instance.changeFingerPos(3);
        }
    }

    /// <summary>
    /// Opens the game-over panel and disables movement; btnRestart handles its buttons.
    /// </summary>
    public void restartGamePanel()
    {
        AudioUI(1);
        JoystickEvent.instance.sterowanieONoff(false);
        panelGameOver.SetActive(true);
    }


    /// <summary>
    /// value 0 continues the run for 30 globalGwiazdki. Example: with 45 it resumes riding if
    /// mounted, resets idle and restores the bar to full, then UsunGwiazdki(30) leaves 15. With
    /// exactly 30 the key is deleted. Below 30 the "nrDiam" Text turns red and the panel stays. Any
    /// other value reloads "Gra1". In every case Time.timeScale is set back to 1.
    /// </summary>
    public void btnRestart(int value)
    {
        instance.AudioUI(0);
        if (value==0)
        {
                if (globalGwiazdki >= 30)
                {
                JoystickEvent.instance.sterowanieONoff(true);
                panelGameOver.SetActive(false);

                    if (warlockRide.instance.Riding)
                    {
                        warlockRide.instance.continueRide();
                    }
                  
                    ETPlayer.instance.idleAllRestart();
                    SlupekJedzenie.instance.zadowolenieRestart(1f);
                    UsunGwiazdki(30);
                }
       
                else
                {
                    panelGameOver.transform.FindChild("nrDiam").gameObject.GetComponent<Text>().color = Color.red;

                }

            }
            else
            {
               SceneManager.LoadScene("Gra1");
            }
            Time.timeScale = 1;
    }

    /// <summary>
    /// The shop opens only when JoystickEvent.animalId is 0; any other value shows the "no horse"
    /// info instead. In that case both the button and info sounds play. The seller id is passed to
    /// shopControl before the panel shows.
    /// </summary>
    public void shopOn(int idseller)
    {
        AudioUI(0);
        Debug.Log("animal ID: " + JoystickEvent.instance.animalId);
        if(JoystickEvent.instance.animalId==0)
        {
            JoystickEvent.instance.sterowanieONoff(false);
            shopControl.instance.idSeller = idseller;
            shopPanel.SetActive(true);
        }
        else
        {
            AudioUI(1);
            noForHorsePanel.SetActive(true);
        }
    }

    /// <summary>
    /// idSeller must be below lpCanvasSellers for the current scene. Higher slots in the array were
    /// never filled.
    /// </summary>
    public void canvasSellerOn(int idSeller, bool onOff)
    {
        if(onOff)
        {
            canvasSellers[idSeller].SetActive(true);
        }
        else
        {
            canvasSellers[idSeller].SetActive(false);
        }
    }

    public void infoNoFor()
    {
        AudioUI(0);
        AudioUI(1);
        noForHorsePanel.SetActive(false);
    }

    public void questionQuitBag()
    {
        AudioUI(1);
        questionFullBag.SetActive(true); 
    }

    public void notForRiderDungeon()
    {
        AudioUI(1);
        notForRider.SetActive(true);
    }

    /// <summary>
    /// Stores whether trading is allowed in dataItem, then opens the bag with that setting.
    /// </summary>
    public void canTrade(bool canTrading)
    {
        AudioUI(0);
        dataItem.canTrading = canTrading;
        openMyBag();
    }

    public void idSellerChange(int id)
    {
        shopControl.instance.idSeller = id;
    }

    /// <summary>
    /// valueLang does two jobs: it is the language index of the message and the choice goToScene
    /// later acts on. So chooseLang entries 0 to 3 must hold the text for each destination.
    /// </summary>
    public void panelQuitOnOff(int valueLang)
    {
        dataItem.nrQuitPanel = valueLang;
        panelQuit.SetActive(true);
        AudioUI(1);
        panelQuit.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[valueLang];
    }

    /// <summary>
    /// saveBars runs first, then the choice stored by panelQuitOnOff picks the target scene name.
    /// The name goes into dataItem.nazwaScenyLoad, and the "loading_ToMenu" scene is loaded.
    /// Choices 1 and 3 also cost 6 and 10 krysztaly; any other value keeps the previous target
    /// name.
    /// </summary>
    public void goToScene()
    {
        instance.AudioUI(0);
        SlupekJedzenie.instance.saveBars();
        switch(dataItem.nrQuitPanel)
        {
            case 0:
                dataItem.nazwaScenyLoad = "Menu";
                break;
            case 1:
                dataItem.nazwaScenyLoad = "WinterScene";
                // 6 krysztalow
                instance.UsunKrysztaly(6);
                break;
            case 2:
                dataItem.nazwaScenyLoad = "Gra1";
                break;
            case 3:
                // odejmij 10 kryształów
                dataItem.nazwaScenyLoad = "Valley";
                instance.UsunKrysztaly(10);
                break;
        }
        SceneManager.LoadScene("loading_ToMenu");
    }

    /// <summary>
    /// Maps a sound id to a SoundManager source; ids outside 0 to 11 play nothing.
    /// </summary>
    public void AudioUI(int value)
    {
        switch (value)
        {
            case 0 :
                SoundManager.instance.buttons.Play();
                break;
            case 1:
                SoundManager.instance.info.Play();
                break;
            case 2:
                SoundManager.instance.tradeCoins.Play();
                break;
            case 3:
                SoundManager.instance.tradeGems.Play();
                break;
            case 4:
                SoundManager.instance.audioPot.Play();
                break;
            case 5:
                SoundManager.instance.audioRune.Play();
                break;
            case 6:
                SoundManager.instance.audioKlucz.Play();
                break;
            case 7:
                SoundManager.instance.audioLeather.Play();
                break;
            case 8:
                SoundManager.instance.audioTusk.Play();
                break;
            case 9:
                SoundManager.instance.audioFist.Play();
                break;
            case 10:
                SoundManager.instance.drink.Play();
                break;
            case 11:
                SoundManager.instance.bite.Play();
                break;

        }
    }
}
