/*
 * Runs the horse's on-screen state: the food, water and happiness bars, experience and level, the
 * enemy health bar, the stats panel, the bag, the minimap and a day-and-night tick counter. Awake
 * finds the UI objects by fixed hierarchy paths, hides the panels and restores saved values from
 * PlayerPrefs. Start applies the saved time of day and starts FillDown, a coroutine that every two
 * seconds advances the clock, drains the bars, adjusts happiness and then starts itself again. The
 * other public methods are entry points that refill bars, add experience, apply damage, show enemy
 * health and toggle panels, and they share state through the static dataItem fields and the
 * DzienNoc, JoystickEvent and TextScale singletons.
 */
using System.Collections;
using System.Collections.Generic;
 
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SlupekJedzenie : MonoBehaviour {

    
	       public static SlupekJedzenie instance;

    private Image flowersBar;
    private Image waterBar;
    private Image happyBar;
    private Image wolfBar;
    private Image expBar;

    private Text lvlNr;
    private Text lvlModTXT;
    private Text defenseModTXT;
    private Text attackModTXT;
    private Text expTXT;
    private Text speedModTXT;

    public float fillAmount;
   
    /// <summary>
    /// Awake replaces each slot with the Resources sprite of the same index, so the length set in
    /// the inspector decides how many icons exist; wolfHealthDown indexes this array.
    /// </summary>
    public Sprite[] wolfIco;
    private Image icoWolf_image;
    private GameObject wolfBarPodklad;
    private GameObject bagObj;
    private GameObject labiryntObj;
    private GameObject ridingQuest;

    private GameObject timerPotImage;

    /// <summary>
    /// Mirrors whether the minimap is shown, so miniMapBtn can toggle it.
    /// </summary>
    private bool miniMapCheck;
    private GameObject miniMapObj;

    private GameObject playerStats;
    private GameObject expTXTAnim;
    
    /// <summary>
    /// Starts at 1. Experience gains are divided by it, damage is scaled by it, and the stats panel
    /// uses it.
    /// </summary>
    private int lvlHorse;

    private float ModDefenseGlobal;
    private float ModAttack;
    /// <summary>
    /// True while the exhausted slowdown is applied, so FillDown starts and ends it only once for
    /// each change.
    /// </summary>
    private bool checkMruganie;
    /// <summary>
    /// While true, happiness does not regenerate in FillDown.
    /// </summary>
    public bool checkFight;

    /// <summary>
    /// Decides whether bagClose gives back control or closes the chest.
    /// </summary>
    public bool chestBool;

    /// <summary>
    /// Day clock in ticks: one per FillDown run, which is every 2 seconds, and saved on each tick.
    /// </summary>
    private int counter;

    private void Awake() {

		        instance = this;
        // Reset here; FillDown clears it whenever happiness is below full.
        dataItem.fullLive = true;

        // Every Find runs before any SetActive(false) below, because GameObject.Find cannot locate
        // inactive objects.
        wolfBarPodklad = GameObject.Find("Canvas/wolfBar");
        bagObj = GameObject.Find("Canvas/bagUI");

        // Labirynt is looked up only in scene Gra1; every other scene needs Canvas/Riding instead.
        if(SceneManager.GetActiveScene().name == "Gra1") {
            labiryntObj = GameObject.Find("Labirynt");
           
        }else {

          ridingQuest = GameObject.Find("Canvas/Riding");

          ridingQuest.SetActive(false);
        }
        
       

        miniMapObj = GameObject.Find("Canvas/MiniMap");

        expBar = GameObject.Find("Canvas/belkaExp/exp").GetComponent<Image>();
        lvlNr = GameObject.Find("Canvas/PODKLAD/lvlHorse").GetComponent<Text>();
        lvlModTXT = GameObject.Find("Canvas/playerStats/lvlMod").GetComponent<Text>();
        defenseModTXT = GameObject.Find("Canvas/playerStats/defenseMod").GetComponent<Text>();
        attackModTXT = GameObject.Find("Canvas/playerStats/attackMod").GetComponent<Text>();
        expTXT = GameObject.Find("Canvas/playerStats/exp").GetComponent<Text>();
        speedModTXT = GameObject.Find("Canvas/playerStats/speedMod").GetComponent<Text>();

        playerStats = GameObject.Find("Canvas/playerStats");
        expTXTAnim = GameObject.Find("Canvas/expTXTAnim");

        timerPotImage = GameObject.Find("Canvas/PotRed/time");
        
        flowersBar =
            GameObject.Find("Canvas/belkaJedzenie/jedzenie").GetComponent<Image>();
        waterBar = GameObject.Find("Canvas/belkaPicie/picie").GetComponent<Image>();
        
        happyBar = 
            GameObject.Find("Canvas/belkaZadowolenie/happy").GetComponent<Image>();
       
        wolfBar = GameObject.Find("Canvas/wolfBar/wolfBarDown").GetComponent<Image>();

        icoWolf_image = GameObject.Find("Canvas/wolfBar/icoWolf").GetComponent<Image>();

        timerPotImage.SetActive(false);
        // Loads the sprites icoEnemy0, icoEnemy1 and so on, up to the array length minus one.
        for (int i = 0; i < wolfIco.Length; i++)
        {
            wolfIco[i] = Resources.Load<Sprite>("enemyIco/icoEnemy" + i);
        }
        
        bagObj.SetActive(false);
        flowersBar.fillAmount = 1;
        
        miniMapObj.SetActive(false);

        wolfBarPodklad.SetActive(false);

        if(SceneManager.GetActiveScene().name == "Gra1") {

            labiryntObj.SetActive(false);

        }
        playerStats.SetActive(false);

        // With no save, the level starts at 1, experience at 0, the clock at 0 and each bar full.
        if (!PlayerPrefs.HasKey("lvlHorseSave"))
        {
            lvlHorse = 1;
        }else
        {
            lvlHorse = PlayerPrefs.GetInt("lvlHorseSave");

        }
        
        lvlNr.text = "lvl " + lvlHorse;
        dataItem.lvlHorse = lvlHorse;
        if (!PlayerPrefs.HasKey("expSave"))
        {
            expBar.fillAmount = 0;

        }else
        {
            expBar.fillAmount = PlayerPrefs.GetFloat("expSave");
        }

        if(!PlayerPrefs.HasKey("dayTimeCounter")) {

            counter = 0;
        }else {

            counter = PlayerPrefs.GetInt("dayTimeCounter");
        }

        if (!PlayerPrefs.HasKey("eatBarSave"))
        {
            flowersBar.fillAmount = 1;

        }
        else
        {
            flowersBar.fillAmount = PlayerPrefs.GetFloat("eatBarSave");
        }

        if (!PlayerPrefs.HasKey("waterBarSave"))
        {
            waterBar.fillAmount = 1;

        }
        else
        {
            waterBar.fillAmount = PlayerPrefs.GetFloat("waterBarSave");
        }

        if (!PlayerPrefs.HasKey("energyBarSave"))
        {
            happyBar.fillAmount = 1;

        }
        else
        {
            happyBar.fillAmount = PlayerPrefs.GetFloat("energyBarSave");
        }
    }
    void Start()
    {
        expTXTAnim.SetActive(false);
        // Applies the phase that matches the restored clock right away, before the first tick.
        checkDayTime(counter);
        // Started by name; FillDown restarts itself at its end, so one chain keeps running.
        StartCoroutine("FillDown");
        
    }

	

	
	/// <summary>
	/// labiryntObj is only assigned in scene Gra1, so this needs that scene. A value of 0 hides the
	/// maze and any other value shows it.
	/// </summary>
	public void LabiryntOnOff (int value) {

        if(value == 0) {

            labiryntObj.SetActive(false);
        }else {

            labiryntObj.SetActive(true);
        }
    }
    public void wolfHealthDown(float value, int id)
    {

         

            // Maps ids 5 to 10 onto icon indices 0 to 5; any other id is used as the index
            // unchanged.
            switch (id)
            {

                case 5:
                    id = 0;
                    break;
                case 6:
                    id = 1;
                    break;
                case 7:
                    id = 2;
                    break;
                case 8:
                    id = 3;
                    break;
                case 9:
                    id = 4;
                    break;
                case 10:
                    id = 5;
                    break;
            }

            wolfBarPodklad.SetActive(true);
            wolfBar.fillAmount = value;
            icoWolf_image.sprite = wolfIco[id];

        

        
    }

    public void icoWolfDisabled()
    {
        wolfBarPodklad.SetActive(false);

    }

    public void expUp(float value)
    {

        expTXTAnim.SetActive(true);
        // Shows the raw gain: a value of 0.3 displays "+30 exp".
        expTXTAnim.GetComponent<Text>().text = "+" + value*100 + " exp";

        // Gains shrink with level: 0.3 at level 3 adds 0.1 of the bar.
        value = value / lvlHorse;
        if (expBar.fillAmount + value <= 1)
        {
            expBar.fillAmount = expBar.fillAmount + value;

        }else
        {

            // Carries the overflow into the next level: a bar at 0.95 plus 0.1 becomes 0.05, and
            // the level goes up.
            expBar.fillAmount = value - (1 - expBar.fillAmount);

            lvlHorse++;

            lvlNr.text = "lvl " + lvlHorse;
            PlayerPrefs.SetInt("lvlHorseSave", lvlHorse);
        }

        // Catches a gain that lands exactly on 1 through the first branch: 0.9 plus 0.1 levels up
        // and resets the bar to 0.
        if(expBar.fillAmount >= 1) {

            lvlHorse++;

            lvlNr.text = "lvl " + lvlHorse;
            PlayerPrefs.SetInt("lvlHorseSave", lvlHorse);
            expBar.fillAmount = 0;
        }
        dataItem.lvlHorse = lvlHorse;

		if (dataItem.tipSave[9] == false) {

			TextScale.instance.changeFingerPos(9);
		}

        // Experience is saved on every gain; the level is saved only when it rises.
        PlayerPrefs.SetFloat("expSave", expBar.fillAmount);
    }

    /// <summary>
    /// The clock runs from 0 to 1400 ticks: afternoon below 800, evening up to 1000, night up to
    /// 1200, morning up to 1400; a saved 1400 starts the afternoon again from 0.
    /// </summary>
    void checkDayTime (int counter) {

        if (counter < 800)
        {
            DzienNoc.instance.afternoon(true);

        } else if (counter >= 800 && counter < 1000)
        {
            DzienNoc.instance.evening(true);
        }
        else if (counter >= 1000 && counter < 1200)
        {
            DzienNoc.instance.night(true);
        }
        else if (counter >= 1200 && counter < 1400)
        {
            DzienNoc.instance.morning(true);
        }
        else if (counter >= 1400)
        {
            // The parameter hides the field, so this.counter is needed to reset the stored clock.
            this.counter = 0;
            DzienNoc.instance.afternoon(true);
        }
    }

    public void activeTimerPot () {

        timerPotImage.SetActive(true);
    }

    IEnumerator FillDown()
    {

        
        // WaitForSeconds uses scaled time, so while bagOpen holds timeScale at 0 the clock and all
        // bars stop.
        yield return new WaitForSeconds(2);
       
        // Phase changes happen only as the counter passes these exact values, unlike checkDayTime,
        // which matches ranges at load.
        if (counter == 0)
        {
            DzienNoc.instance.afternoon(false);

        } else if (counter == 800)
        {
            DzienNoc.instance.evening(false);
        }
        else if (counter == 1000)
        {
            DzienNoc.instance.night(false);
        }
        else if (counter == 1200)
        {
            DzienNoc.instance.morning(false);
        }

        // Saved before the wrap below, so a stored value of 1400 is possible and is turned back
        // into 0 by checkDayTime on the next load.
        counter++;
        PlayerPrefs.SetInt("dayTimeCounter", counter);


        DzienNoc.instance.checkAnimal();
        if (counter >= 1400)
        {
            counter = 0;
            
        }


        if (dataItem.potIsUse == true)
        {
            // A full pot timer lasts about 17 ticks, roughly 34 seconds, at 0.06 per tick.
            timerPotImage.GetComponent<Image>().fillAmount -= 0.06f;
            if (timerPotImage.GetComponent<Image>().fillAmount <= 0f)
            {
                dataItem.potIsUse = false;
                timerPotImage.GetComponent<Image>().fillAmount = 1;
                timerPotImage.SetActive(false);
            }
        }

        // Image clamps fillAmount to 0..1, so these bars stop at 0. From full, food runs out after
        // about 2000 ticks and water after about 1000.
        if (flowersBar.fillAmount != 0)
        {
            flowersBar.fillAmount = flowersBar.fillAmount - 0.001f;
        }
        if (waterBar.fillAmount != 0)
        {
            waterBar.fillAmount = waterBar.fillAmount - 0.002f;
        }
        // Happiness drops 0.02 per tick while food or water is below a quarter; otherwise it rises
        // 0.02 unless a fight is on.
        if (happyBar.fillAmount >= 0)
        {
            if (flowersBar.fillAmount < 0.25f || waterBar.fillAmount < 0.25f)
            {
                happyBar.fillAmount = happyBar.fillAmount - 0.02f;

            }else if(flowersBar.fillAmount >= 0.25f && waterBar.fillAmount >= 0.25f && checkFight == false)
            {
                happyBar.fillAmount = happyBar.fillAmount + 0.02f;
            }
        }

        // Entering the exhausted state: slow the horse and start the blinking once.
        if (happyBar.fillAmount <= 0f && checkMruganie == false)
        {
            JoystickEvent.instance.SlowDownHorse(80, 3f, "horse_trot");

            JoystickEvent.instance.animalWalk();

            mruganieZadowolenia.instance.StartCoroutine("Mruga");
            checkMruganie = true;
        }
        // Leaving the exhausted state: stop the blinking and restore the normal speeds once.
        if (happyBar.fillAmount > 0f && checkMruganie == true)
        {
            mruganieZadowolenia.instance.NieMruga();
            JoystickEvent.instance.SlowDownHorse(JoystickEvent.speed1, JoystickEvent.speed2, "horse_galloping");
            checkMruganie = false;
        }

        if(happyBar.fillAmount <= 0) {
            happyBar.fillAmount = 0;
        }

      
        if (happyBar.fillAmount >= 1)
        {
            happyBar.fillAmount = 1;
           
        }else {

            // fullLive stays false until zadowolenieRestart brings happiness back to full.
            dataItem.fullLive = false;
            
		}
		
        StartCoroutine("FillDown");
    }

    public void FillUpFlowers()
    {
        // Each call adds a fifth of the bar, capped at full.
        flowersBar.fillAmount = flowersBar.fillAmount + 0.2f;
        if (flowersBar.fillAmount > 1f)
        {
            flowersBar.fillAmount = 1;
        }
       
    }
    public void FillUpFlowersAll()
    {
        flowersBar.fillAmount = 1f;
        if (flowersBar.fillAmount > 1f)
        {
            flowersBar.fillAmount = 1;
        }

    }

    public void FillUpWater()
    {
        waterBar.fillAmount = 1;
        if (waterBar.fillAmount >= 1)
        {
            waterBar.fillAmount = 1;
        }
    }

    public void downZadowolenieAtak(float value)
    {

        dataItem.fullLive = false;
        // Damage is divided by 0.04 times the level: 0.1 takes 2.5 at level 1, which empties the
        // bar, but only 0.5 at level 5.
        happyBar.fillAmount -= value/ (0.04f*lvlHorse);
        if(happyBar.fillAmount <= 0)
        {
            // An empty happiness bar after damage kills the horse.
            JoystickEvent.instance.deathHorse();
        }
    }

    public void statsPanelOn() {

        playerStats.SetActive(true);
		if (dataItem.tipSave[9] == false) {

			TextScale.instance.offFinger(9);
		}
        TextScale.instance.AudioUI(0);
        ModDefenseGlobal = dataItem.modifDefense;

        ModAttack = dataItem.modifAttack;
        lvlModTXT.text = "lvl " + lvlHorse;
        // The experience text scales to 100 per level: level 3 with the bar at half reads "exp
        // 150/300".
        expTXT.text = "exp " + ((lvlHorse * 100) * expBar.fillAmount).ToString("0.") + "/" + lvlHorse*100;

        
        // Level 1 shows the base defense; higher levels add 0.04 per level, so base 0.1 at level 5
        // shows 0.3.
        if(lvlHorse == 1) {

            defenseModTXT.text = chooseLanguage.chooseLang[4] + ModDefenseGlobal.ToString("0.##");
        }else {

            defenseModTXT.text = chooseLanguage.chooseLang[4] + ((ModDefenseGlobal) + (0.04)*lvlHorse).ToString("0.##");
        }

        
      
        attackModTXT.text = chooseLanguage.chooseLang[5] + ModAttack.ToString("0.##");
        speedModTXT.text = chooseLanguage.chooseLang[6] + JoystickEvent.speed2 ;

    }

    public void statsPanelOff() {

        TextScale.instance.AudioUI(0);
        playerStats.SetActive(false);
    }

    public void zadowolenieRestart(float value)
    {
        // fullLive becomes true again only once this fills the bar to the top.
        happyBar.fillAmount += value;
        if (happyBar.fillAmount >= 1f)
        {
            happyBar.fillAmount = 1;
            dataItem.fullLive = true;
        }
    }

    public void saveBars()
    {

        // Only the three bars are saved here; experience, level and the clock are saved as they
        // change.
        PlayerPrefs.SetFloat("eatBarSave", flowersBar.fillAmount);
        PlayerPrefs.SetFloat("waterBarSave", waterBar.fillAmount);
        PlayerPrefs.SetFloat("energyBarSave", happyBar.fillAmount);
    }

    public void bagOpen()
    {

        SoundManager.instance.walk.Stop();
        SoundManager.instance.trot.Stop();
        SoundManager.instance.gallop.Stop();
        JoystickEvent.instance.sterowanieONoff(false);
        bagObj.SetActive(true);
        // A time scale of 0 pauses FillDown and the game while the bag is open; bagClose sets it
        // back to 1.
        Time.timeScale = 0;

    }

    public void bagClose()
    {

        TextScale.instance.AudioUI(0);
        Time.timeScale = 1;
        // After a chest interaction, closing the bag hands back to the chest instead of
        // re-enabling the controls.
        if(chestBool == false) {
            JoystickEvent.instance.sterowanieONoff(true);
        }else {
            TextScale.instance.closeBagChest();
        }
        
        bagObj.SetActive(false);

    }

    public void miniMapBtn()
    {

        if (miniMapCheck == false)
        {
            miniMapCheck = true;
            miniMapObj.SetActive(true);
           
            
        }
        else {

            miniMapCheck = false;
            miniMapObj.SetActive(false);
            
        }

    }

}
