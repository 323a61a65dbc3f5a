/*
 * Runs a quest dialog for two quests. Awake finds the dialog's UI by hierarchy path and hides the
 * delivery and reward parts; Start fills the reward header, prepares quest 1 and deactivates the
 * dialog. checkQuest shows a quest, and for an active one checkItemsNr compares the player's count
 * from TextScale with the demand and reveals delivery with its rewards. chooseFrame picks coins or
 * experience, and getReward hands over the items through chooseRewardPanel; quest 0 state lives in
 * questID and questNrOfElems until doneQuest clears them.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class questController : MonoBehaviour {
    
    /// <summary>
    /// One deliverable item; its index in listOfElems is the id used by the switches in
    /// checkItemsNr and chooseRewardPanel, so the list order must follow ids 0 to 8.
    /// </summary>
    [Serializable]
    public class dataQuests
    {
        public string nameElem;
        public int idElem;
        public Sprite SpriteElem;
        public int rewardCoins;
        public int rewardExp;
    }

    public List<dataQuests> listOfElems = new List<dataQuests>();
    private GameObject okGO;
    private GameObject noGO;
    private GameObject repeatGO;
    private GameObject okDone;
    private Image questImage;
    private Text questTXT;
    private Text questNrTXT;
    private int randomId;
    private int nrOfElemToBring;
    private int lvlHorse;
    /// <summary>
    /// The player's current amount of the demanded item; an id outside 0 to 8 leaves the previous
    /// value in place.
    /// </summary>
    private int nrChooseElem;
    private int coinsWin;
    /// <summary>
    /// 0 selects coins and any other value selects experience; the value stays from one quest to
    /// the next.
    /// </summary>
    private int nrReward;
    private int idQuest;
    private float expWin;
    private GameObject rewardPanelGO;
    private GameObject okRewardGO;
    private GameObject statueGO;
    private GameObject kopułaGO;
    private GameObject imageTrade0;
    private GameObject imageTrade1;
    private Text nrCoinsTXT;
    private Text nrExpTXT;
    private Image frameCoinsImage;
    private Image frameExpImage;

    void Awake () {
        // GameObject.Find only finds active objects, so every path must be active when Awake runs;
        // okDone's children are looked up before okDone is hidden below.
        okGO = GameObject.Find("Canvas/questy/Quest/ok");
        okDone = GameObject.Find("Canvas/questy/Quest/okDone");
        imageTrade0 = okDone.transform.FindChild("Image0").gameObject;
        imageTrade1 = okDone.transform.FindChild("Image1").gameObject;
        noGO = GameObject.Find("Canvas/questy/Quest/no");
        repeatGO = GameObject.Find("Canvas/questy/Quest/repeat");
        questImage = GameObject.Find("Canvas/questy/Quest/questImage").GetComponent<Image>();
        questTXT = GameObject.Find("Canvas/questy/Quest/questTXT").GetComponent<Text>();        
        questNrTXT = GameObject.Find("Canvas/questy/Quest/questNrTXT").GetComponent<Text>();
        rewardPanelGO = GameObject.Find("Canvas/questy/reward");
        okRewardGO = GameObject.Find("Canvas/questy/reward/ok2");
        nrCoinsTXT = GameObject.Find("Canvas/questy/reward/nrCoins").GetComponent<Text>();
        nrExpTXT = GameObject.Find("Canvas/questy/reward/nrExp").GetComponent<Text>();
        frameCoinsImage = GameObject.Find("Canvas/questy/reward/tabliczka/frameCoins").GetComponent<Image>();
        frameExpImage = GameObject.Find("Canvas/questy/reward/tabliczka/frameExp").GetComponent<Image>();

        // Statue and Dome are only looked up in WinterScene, so offBarier depends on that scene.
        if(SceneManager.GetActiveScene().name == "WinterScene") {
            statueGO = GameObject.Find("Statue");
            kopułaGO = GameObject.Find("Dome");

            // A saved sacrifice repeats offBarier's scene changes and also disables the sacrifice
            // trigger.
            if (PlayerPrefs.HasKey("sacrificeSave"))
            {
                kopułaGO.SetActive(false);
                statueGO.GetComponent<Rigidbody>().isKinematic = false;
                statueGO.transform.FindChild("triggerOfiara_mlynarz").gameObject.SetActive(false);
            }
        }

        okDone.SetActive(false);
        okRewardGO.SetActive(false);
        rewardPanelGO.SetActive(false);
    }

    void Start () {
        rewardPanelGO.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[15];
        // Runs quest 1's check once, after which the dialog starts hidden.
        checkQuest(1);        
        gameObject.SetActive(false);
	}
	
    /// <summary>
    /// Stores idQuest for chooseRewardPanel, then fills the dialog. Quest 0 either offers a new
    /// random item or restores the accepted one from PlayerPrefs; quest 1 always demands 200 of
    /// item 2.
    /// </summary>
    public void checkQuest(int idQuest)
    {
        this.idQuest = idQuest;
        TextScale.instance.AudioUI(0);
        // Delivery shows again only when checkItemsNr finds enough for this quest.
        okDone.SetActive(false);
        if (idQuest == 0) {
            imageTrade0.SetActive(true);
            imageTrade1.SetActive(false);
            questTXT.text = chooseLanguage.chooseLang[16];
            lvlHorse = dataItem.lvlHorse;
            if (!PlayerPrefs.HasKey("questID"))
            {
                okGO.SetActive(true);
                repeatGO.SetActive(true);
                // A new offer is not saved until yesQuest, so calling this again before accepting
                // rolls a fresh offer.
                randomId = UnityEngine.Random.Range(0, listOfElems.Count);
                questImage.sprite = listOfElems[randomId].SpriteElem;

                // Random.Range on integers excludes the upper bound: level 10 asks for 15 to 19
                // items, level 30 for 20 to 34, and level 60 for 35 to 59.
                if (lvlHorse < 20)
                {
                    nrOfElemToBring = UnityEngine.Random.Range(lvlHorse + 5, lvlHorse + 10);
                }
                else if (lvlHorse >= 20 && lvlHorse < 50)
                {
                    nrOfElemToBring = UnityEngine.Random.Range(lvlHorse - 10, lvlHorse + 5);
                }
                else if (lvlHorse >= 50)
                {
                    nrOfElemToBring = UnityEngine.Random.Range(lvlHorse - 25, lvlHorse);
                }

                questNrTXT.text = "x " + nrOfElemToBring;
            }
            else
            {
                okGO.SetActive(false);
                repeatGO.SetActive(false);
                randomId = PlayerPrefs.GetInt("questID");
                questImage.sprite = listOfElems[randomId].SpriteElem;
                nrOfElemToBring = PlayerPrefs.GetInt("questNrOfElems");
                questNrTXT.text = "x " + nrOfElemToBring;
                // Only an accepted quest checks the inventory, so delivery is never offered on a
                // fresh offer.
                checkItemsNr(randomId);
            }
        }
        else if (idQuest == 1)
        {
            questTXT.text = chooseLanguage.chooseLang[19];
            imageTrade1.SetActive(true);
            imageTrade0.SetActive(false);
            // Item 2 is read and removed as wolf leather in checkItemsNr and chooseRewardPanel.
            randomId = 2;
            nrOfElemToBring = 200;
            questNrTXT.text = "x " + nrOfElemToBring;
            questImage.sprite = listOfElems[randomId].SpriteElem;
            okGO.SetActive(false);
            repeatGO.SetActive(false);
            checkItemsNr(randomId);
        }
    }

    private void checkItemsNr(int idItemToBring) {

        switch (idItemToBring)
        {
           case 0:
             nrChooseElem = TextScale.instance.globalKrysztaly;
             break;

            case 1:
             nrChooseElem = TextScale.instance.globalRune;
             break;

            case 2:
             nrChooseElem = TextScale.instance.lpWolfLeather;
             break;

            case 3:
             nrChooseElem = TextScale.instance.lpBoarTusk;
             break;

            case 4:
             nrChooseElem = TextScale.instance.lpApples;
             break;

            case 5:
             nrChooseElem = TextScale.instance.lpCoco;
             break;
                
            case 6:
             nrChooseElem = TextScale.instance.lpPumpkin;
             break;

            case 7:
             nrChooseElem = TextScale.instance.globalGwiazdki;
             break;

            case 8:
             nrChooseElem = TextScale.instance.globalKeys;
             break;

        }

        // Holding exactly the demanded amount is enough. Rewards scale with horse level:
        // rewardCoins 5, rewardExp 2 and level 10 give 50 coins and 600 experience, of which
        // chooseRewardPanel grants 600 / 100 = 6.
        if (nrChooseElem >= nrOfElemToBring)
        {
            okDone.SetActive(true);
            coinsWin = listOfElems[randomId].rewardCoins * lvlHorse;
            expWin = (listOfElems[randomId].rewardExp * 30f) * lvlHorse;
            nrCoinsTXT.text = "+ " +coinsWin;
            nrExpTXT.text = "+ " +expWin;

        }
    }

    public void chooseRewardPanel(int idItemToBring)
    {

        TextScale.instance.AudioUI(0);

        // Quest 0 removes the demanded items and grants only the reward chosen in chooseFrame;
        // quest 1 removes the wolf leather and lifts the barrier, with no coin or experience
        // reward.
        if (idQuest == 0)
        {

            switch (idItemToBring)
            {
                case 0:
                    TextScale.instance.UsunKrysztaly(nrOfElemToBring);
                    break;

                case 1:
                    TextScale.instance.UsunRune(nrOfElemToBring);
                    break;

                case 2:
                    TextScale.instance.UsunWolfLeather(nrOfElemToBring);
                    break;

                case 3:
                    TextScale.instance.UsunBoarTusk(nrOfElemToBring);
                    break;

                case 4:
                    TextScale.instance.UsunApples(nrOfElemToBring);
                    break;

                case 5:
                    TextScale.instance.UsunCoco(nrOfElemToBring);
                    break;

                case 6:
                    TextScale.instance.UsunPumpkins(nrOfElemToBring);
                    break;

                case 7:
                    TextScale.instance.UsunGwiazdki(nrOfElemToBring);
                    break;

                case 8:
                    TextScale.instance.UsunKeys(nrOfElemToBring);
                    break;

            }


            if (nrReward == 0)
            {
                TextScale.instance.DodaniePodkowa(coinsWin);
            }
            else if (nrReward == 1)
            {
                SlupekJedzenie.instance.expUp(expWin / 100);
            }

            doneQuest();
        }
        else if(idQuest == 1) {
            TextScale.instance.UsunWolfLeather(nrOfElemToBring);
            offBarier();
            rewardPanelGO.SetActive(false);

        }


    }

    /// <summary>
    /// Saving sacrificeSave lets Awake restore this state on the next WinterScene load; turning
    /// isKinematic off hands the statue over to the physics engine.
    /// </summary>
    public void offBarier() {

        //zapisz
        PlayerPrefs.SetInt("sacrificeSave", 1);
        // off kanvas
        TextScale.instance.canvasSellerOn(1, false);
        // włączenie sterowania
        JoystickEvent.instance.sterowanieONoff(true);
        //usnuniecie kopuly
        kopułaGO.SetActive(false);
        //włączenie statuy
        statueGO.GetComponent<Rigidbody>().isKinematic = false;



    }


    /// <summary>
    /// Saving the item and amount makes the next checkQuest(0) restore this quest instead of
    /// rolling a new one.
    /// </summary>
    public void yesQuest() {
        TextScale.instance.AudioUI(0);
        PlayerPrefs.SetInt("questID", randomId);
        PlayerPrefs.SetInt("questNrOfElems", nrOfElemToBring);
        JoystickEvent.instance.sterowanieONoff(true);
    }

    /// <summary>
    /// Clearing both keys makes the next checkQuest(0) roll a new quest; the dialog then hides
    /// itself.
    /// </summary>
    public void doneQuest() {
        okDone.SetActive(false);
        PlayerPrefs.DeleteKey("questID");
        PlayerPrefs.DeleteKey("questNrOfElems");
        rewardPanelGO.SetActive(false);
        JoystickEvent.instance.sterowanieONoff(true);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Highlights the chosen frame in green and reveals the confirm button, which is hidden until
    /// the first choice is made.
    /// </summary>
    public void chooseFrame(int value)
    {
        TextScale.instance.AudioUI(0);
        okRewardGO.SetActive(true);
        if (value == 0)
        {
            frameCoinsImage.color = Color.green;
            frameExpImage.color = Color.white;
        }
        else
        {
            frameCoinsImage.color = Color.white;
            frameExpImage.color = Color.green;
        }
        nrReward = value;
    }

    /// <summary>
    /// randomId serves as the item id, since listOfElems indices and the switch ids coincide.
    /// </summary>
    public void getReward()
    {
        TextScale.instance.AudioUI(0);
        chooseRewardPanel(randomId);
    }

    /// <summary>
    /// Closes without clearing the saved keys, so an accepted quest stays active.
    /// </summary>
    public void quitQuest() {
        JoystickEvent.instance.sterowanieONoff(true);
        gameObject.SetActive(false);
    }
}
