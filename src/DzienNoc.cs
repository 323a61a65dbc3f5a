/*
 * Drives the look of each time of day and a timed animal icon. The four public phase methods swap
 * the skybox, the ambient colour and the water horizon colour, and each ends with a random weather
 * roll. Separately, checkAnimal moves a 0–1 timer forward by a fixed step on each call. It mirrors
 * the timer in the icon fill and in PlayerPrefs, and at 1 it calls animalStop, which deletes the
 * saved key and resets JoystickEvent's animal. Start restores a saved timer so the icon carries
 * over a scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.GameCenter;

public class DzienNoc : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the latest instance; other scripts reach the phase and animal methods
    /// through it.
    /// </summary>
    public static DzienNoc instance = null;


    GameObject waterColor;
    GameObject waterColor2;

    public Material mat1;
    public Material mat2;
    public Material mat3;
    public Material mat4;


    public Color col1;
    public Color col2;
    public Color col3;
    public Color col4;
    public Color col5;
    public Color col6;

    GameObject icoAnimal;
    GameObject timerAnimal;
    Image animalTimeIco;

    public float timeForAnimal;
    public bool animalCheckTime;

    public Sprite[] animalsIco;

    /// <summary>
    /// Static index into animalsIco for the icon sprite. It must be in range whenever icoStart
    /// runs, or Start runs with a saved timer.
    /// </summary>
    public static int idAnimal;


    GameObject rainGO;
    GameObject weatherGO;

    private int countWeather;




    void Awake()
    {
        instance = this;

        waterColor = GameObject.Find("Water/WaterSurface");

        Scene startingScene = SceneManager.GetActiveScene();

        // Weather shows when Random.Range(0, 100) is above countWeather. That is 19 of 100 values
        // (81–99) outside winter, with rain, and 79 of 100 (21–99) in winter, with snowfall.
        if (startingScene.name != "WinterScene")
        {
            countWeather = 80;
            rainGO = GameObject.Find("Rain");
        }
        else
        {
            countWeather = 20;
            rainGO = GameObject.Find("Snowfall");
        }

        weatherGO = GameObject.Find("Weather");
        // Rain and every child of Weather start hidden, so a scene opens with no weather until a
        // phase method rolls for it.
        rainGO.SetActive(false);

        foreach (Transform child in weatherGO.transform)
        {
            child.gameObject.SetActive(false);
        }

        #region animal

        icoAnimal = GameObject.Find("Canvas/AnimalsIco");
        timerAnimal = GameObject.Find("Canvas/AnimalsIco/timeIcoAnimal");


        animalTimeIco = timerAnimal.GetComponent<Image>();



        #endregion

    }

    // Use this for initialization
    void Start()
    {
        // A missing key means no timer is running. Otherwise the saved progress, between 0 and 1,
        // restores both the count and the icon fill.
        if (!PlayerPrefs.HasKey("timeForAnimal"))
        {
            timeForAnimal = 0;
            animalTimeIco.fillAmount = 0;
            animalCheckTime = false;

            icoAnimal.SetActive(false);
            dungeonControler.instance.duringAnimal = false;

        }
        else
        {
            timeForAnimal = PlayerPrefs.GetFloat("timeForAnimal");
            animalCheckTime = true;
            

            icoAnimal.SetActive(true);
            icoAnimal.GetComponent<Image>().sprite = animalsIco[idAnimal];
            animalTimeIco.fillAmount = timeForAnimal;

            dungeonControler.instance.duringAnimal = true;
        }




        RenderSettings.ambientLight = col1;
    }

    public void icoStart()
    {

        icoAnimal.SetActive(true);
        animalTimeIco.fillAmount = 0;
        icoAnimal.GetComponent<Image>().sprite = animalsIco[idAnimal];
        dungeonControler.instance.duringAnimal = true;
    }

    public void animalStart()
    {

        timeForAnimal = 0;
        // Saved as 0 right away so that a reload finds the key in Start and resumes. The icon
        // itself is shown by icoStart, not here.
        PlayerPrefs.SetFloat("timeForAnimal", 0);

        animalCheckTime = true;


    }

    public void animalStop()
    {
        dungeonControler.instance.duringAnimal = false;

        animalTimeIco.fillAmount = 0;
        icoAnimal.SetActive(false);
        timeForAnimal = 0;

        PlayerPrefs.DeleteKey("timeForAnimal");

        animalCheckTime = false;
        JoystickEvent.instance.animalId = 0;
        JoystickEvent.instance.changeAnimal();


    }
    

    /// <summary>
    /// Each call adds 0.004, so about 250 calls take the timer from 0 to 1 and end it. The real
    /// duration depends on how often callers invoke this.
    /// </summary>
    public void checkAnimal()
    {
        if (animalCheckTime)
        {
            animalTimeIco.fillAmount += 0.004f;
            timeForAnimal += 0.004f;

            PlayerPrefs.SetFloat("timeForAnimal", timeForAnimal);
        }

        if (timeForAnimal >= 1)
        {
            animalStop();
        }

    }

    void checkWeather()
    {
        if (UnityEngine.Random.Range(0, 100) > countWeather)
        {

            // The rain sound plays only outside WinterScene, while the stop branch runs in every
            // scene.
            if (SceneManager.GetActiveScene().name != "WinterScene")
            {
                
                    SoundManager.instance.rain.Play();
                
            }

            // id 0 enables rainGO, which Awake set to rain or to snowfall.
            rainActive(true, 0);
        }
        else
        {
            SoundManager.instance.rain.Stop();
            rainActive(false, 0);
        }

    }

    /*****************************************Wieczór***************************************************/

    public void evening(bool startGame)
    {

        // Sets the shader's "_horizonColor" on the water renderer's material, tinted for each
        // phase.
        waterColor.GetComponent<Renderer>().material.SetColor("_horizonColor", col5);




        RenderSettings.ambientLight = col2;
        RenderSettings.skybox = mat2;
        gameObject.GetComponent<Light>().intensity = 0.3f;

        checkWeather();








    }

    /*****************************************Noc***************************************************/

    public void night(bool startGame)
    {
        // Night leaves the light intensity as the previous phase set it.
        SoundManager.instance.woolfHowling.Play();

        waterColor.GetComponent<Renderer>().material.SetColor("_horizonColor", Color.black);




        RenderSettings.ambientLight = col3;
        RenderSettings.skybox = mat3;

        // Calls Regeneracja on every jedzenie found in the scene at each nightfall.
        jedzenie[] jedz = FindObjectsOfType(typeof(jedzenie)) as jedzenie[];
        foreach (jedzenie wg in jedz)
            wg.Regeneracja();

        checkWeather();

    }

    /*****************************************Poranek***************************************************/

    public void morning(bool startGame)
    {
        waterColor.GetComponent<Renderer>().material.SetColor("_horizonColor", col5);
        RenderSettings.ambientLight = col4;
        RenderSettings.skybox = mat4;
        gameObject.GetComponent<Light>().intensity = 0.3f;

        checkWeather();

    }

    /*****************************************Popołudnie***************************************************/

    public void afternoon(bool startGame)
    {

        waterColor.GetComponent<Renderer>().material.SetColor("_horizonColor", col6);
        RenderSettings.ambientLight = col1;
        RenderSettings.skybox = mat1;
        gameObject.GetComponent<Light>().intensity = 0.6f;

        checkWeather();

    }


    /// <summary>
    /// The off branch disables only weatherGO and leaves rainGO's own active flag as it was. An id
    /// other than 0 enables only weatherGO.
    /// </summary>
    void rainActive(bool isWeather, int id)
    {
        if (isWeather)
        {
            weatherGO.SetActive(true);

            switch (id)
            {
                case 0:
                    rainGO.SetActive(true);
                    break;

            }


        }
        else
        {
            weatherGO.SetActive(false);
        }



    }


}
