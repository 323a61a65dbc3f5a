/*
 * Keeps the player's mount in step with the movement joystick and the chosen animal. Awake
 * restores the saved animal id and joystick mode from PlayerPrefs and finds the joystick and four
 * buttons by name. Start then restores the gallop speeds and calls changeAnimal, which swaps the
 * visible model, the collider size and the sounds. On_JoystickMove maps the joystick's vertical
 * axis to walk, trot or gallop, driving this object's horse animation, the active animal's
 * animation through the animal* helpers, looping sounds and the EasyJoystick speed. Other scripts
 * call the public methods through the static instance for animal swaps, hits, death and speed
 * changes, and several of these write back to PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;

public class JoystickEvent : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awoken component wins; other scripts and waitSoundAnimal
    /// reach this component through it.
    /// </summary>
    public static JoystickEvent instance;
    public bool skok;
    public bool warlock;
    /// <summary>
    /// Speed pair applied in the gallop branch of On_JoystickMove. Start sets it from PlayerPrefs
    /// or defaults, and SlowDownHorse and changeSpeed overwrite it.
    /// </summary>
    public float szybkoscGalopu1;
    public float szybkoscGalopu2;
    /// <summary>
    /// Clip crossfaded on this object in the gallop branch. Start resets it to "horse_galloping"
    /// and SlowDownHorse can replace it.
    /// </summary>
    public string nazwaAnimacji;
    /// <summary>
    /// Indexed by animalId. Element 0 is never deactivated by changeAnimal, and elements 1 to 3 are
    /// shown one at a time.
    /// </summary>
    public GameObject[] animalsGO;

    /// <summary>
    /// 0 selects the horse and 1 to 3 select entries of animalsGO. It is saved under
    /// "changeAnimalId" so it survives scene loads.
    /// </summary>
    public int animalId;
 
    public GameObject targetWolf;
    public GameObject eyes;
    public GameObject horseSkin;

    GameObject joy;
    /// <summary>
    /// Must already hold at least four slots, because Awake fills indices 0 to 3 by name and
    /// several methods loop over exactly four.
    /// </summary>
    public GameObject[] btns;
    float szybkoscSave;

    /// <summary>
    /// Checked only in Start. When set, it forces the horse before changeAnimal runs, and nothing
    /// here clears it.
    /// </summary>
    public static bool horseChange;
    GameObject hollyHorse;

    /// <summary>
    /// True only until the first changeAnimal call, which keeps the holy animal effect from showing
    /// at scene start.
    /// </summary>
    bool startGame;

    /// <summary>
    /// Static copies of the gallop speeds, kept in step by Start and changeSpeed but not by
    /// SlowDownHorse.
    /// </summary>
    public static float speed1;
    public static float speed2;

    private void Awake()
    {
        instance = this;
        startGame = true;


        // With no saved choice, the horse (0) is used.
        if (!PlayerPrefs.HasKey("changeAnimalId"))
        {
            animalId = 0;
        }
        else
        {
            animalId = PlayerPrefs.GetInt("changeAnimalId");

        }
        // Mirrored to DzienNoc before any Start runs, and again at the end of changeAnimal.
        DzienNoc.idAnimal = animalId;

        // These lookups depend on exact scene object names, and GameObject.Find returns null for a
        // missing or inactive object.
        joy = GameObject.Find("Move_Turn_Joystick");

        btns[0] = GameObject.Find("Fire");
        btns[1] = GameObject.Find("Eat");
        btns[2] = GameObject.Find("Rear");
        btns[3] = GameObject.Find("Attack");


        hollyHorse = GameObject.Find("HolyAnimal");
        // Found while still active and then hidden. changeAnimal reactivates it through this
        // stored reference, because Find cannot locate it once inactive.
        hollyHorse.SetActive(false);


        // Only the presence of the key matters; its stored value is never read.
        if (!PlayerPrefs.HasKey("joystickSave")) //Czy jest dostepna mozliwosc zapisu
        {
            joy.GetComponent<EasyJoystick>().DynamicJoystick = false;
        }
        else
        {
            joy.GetComponent<EasyJoystick>().DynamicJoystick = true;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Both values are read only when the first key exists, so the pair is treated as saved
        // together. The defaults are 60 and 10.
        if (!PlayerPrefs.HasKey("speedChange1"))
        {
            szybkoscGalopu1 = 60f;
            szybkoscGalopu2 = 10;
        }
        else
        {
            szybkoscGalopu1 = PlayerPrefs.GetFloat("speedChange1");
            szybkoscGalopu2 = PlayerPrefs.GetFloat("speedChange2");
        }

        speed1 = szybkoscGalopu1;
        speed2 = szybkoscGalopu2;

        skok = false;
        nazwaAnimacji = "horse_galloping";

        // warlock gates the warlockRide calls in On_JoystickMove, so those happen only in the
        // scene named "Gra1".
        if (SceneManager.GetActiveScene().name == "Gra1")
        {
            warlock = true;
        }
        if (SceneManager.GetActiveScene().name != "Gra1")
        {
            warlock = false;
        }


        // Forcing animalId to 0 here means changeAnimal below shows the horse whatever id was
        // saved.
        if (horseChange)
        {
            changeHorse();
        }

        changeAnimal();
    }

    /// <summary>
    /// Handlers are removed in both OnDisable and OnDestroy; removing a handler that is not
    /// attached to a C# event has no effect.
    /// </summary>
    void OnEnable()
    {
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }

    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    /// <summary>
    /// Unsuscribe easy touch events
    /// </summary>
    void OnDestroy()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }

    /// <summary>
    /// Shows the model for animalId, sizes the targetWolf capsule, plays that animal's sound,
    /// switches the Rear button and horse visuals, then saves the id.
    /// </summary>
    public void changeAnimal()
    {
        // Starts at 1 so the horse object at index 0 stays active. For the other animals the horse
        // is hidden through its eyes and skin renderer instead.
        for (int a = 1; a < animalsGO.Length; a++)
        {
            animalsGO[a].SetActive(false);
        }

        switch (animalId)
        {
            case 0:
                // Animals 0, 2 and 3 share the larger capsule, while animal 1 uses a smaller one.
                targetWolf.GetComponent<CapsuleCollider>().radius = 0.43f;
                targetWolf.GetComponent<CapsuleCollider>().height = 1.86f;
                SoundManager.instance.rear.Play();

                // Riding resumes only when changing back to the horse while the rider is already
                // riding.
                if (warlockRide.instance.Riding)
                {
                    warlockRide.instance.continueRide();
                }

                break;
            case 1:
                targetWolf.GetComponent<CapsuleCollider>().radius = 0.34f;
                targetWolf.GetComponent<CapsuleCollider>().height = 1.42f;
                SoundManager.instance.eleHappy.Play();
                break;
            case 2:
                targetWolf.GetComponent<CapsuleCollider>().radius = 0.43f;
                targetWolf.GetComponent<CapsuleCollider>().height = 1.86f;
                SoundManager.instance.cowHappy.Play();
                break;
            case 3:
                targetWolf.GetComponent<CapsuleCollider>().radius = 0.43f;
                targetWolf.GetComponent<CapsuleCollider>().height = 1.86f;
                SoundManager.instance.goatHappy.Play();
                break;
        }


        DzienNoc.idAnimal = animalId;
        // A non-horse animal loses the Rear button (btns[2]) and the horse's eyes and skin, and
        // checkItemOnOff gets false. The horse restores all of these.
        if (animalId != 0)
        {
            ETPlayer.instance.checkItemOnOff(false);
            btns[2].GetComponent<EasyButton>().isActivated = false;
            eyes.SetActive(false);
            horseSkin.GetComponent<SkinnedMeshRenderer>().enabled = false;
            animalsGO[animalId].SetActive(true);
        }
        else
        {
            ETPlayer.instance.checkItemOnOff(true);
            btns[2].GetComponent<EasyButton>().isActivated = true;
            eyes.SetActive(true);
            horseSkin.GetComponent<SkinnedMeshRenderer>().enabled = true;
            // The holy animal appears only on a change back to the horse after scene start, and
            // holyToPool hides it 3 seconds later. Invoke runs on scaled time, so a timeScale of 0
            // delays the hide.
            if (!startGame)
            {
                hollyHorse.SetActive(true);
                Invoke("holyToPool", 3f);
            }
        }
        startGame = false;
        // Saved so that Awake restores this animal on the next load.
        PlayerPrefs.SetInt("changeAnimalId", animalId);


    }

    /// <summary>
    /// Starts the change sequence. It stops the music, disables the joystick and the four buttons,
    /// switches to camera 0 and plays a rear-up on this object. animChangeTime reverses the input
    /// and camera changes.
    /// </summary>
    public void animalChangeAnimation()
    {
        SoundManager.instance.muzyka.Stop();
        SoundManager.instance.muzyka.mute = true;

        joy.GetComponent<EasyJoystick>().enable = false;
        for (int a = 0; a < 4; a++)
        {
            btns[a].GetComponent<EasyButton>().enable = false;
        }

        ETPlayer.nrCamera = 0;
        ETPlayer.instance.Kamera();

        PlayerPrefs.SetInt("changeAnimalId", animalId);
        gameObject.GetComponent<Animation>().CrossFade("horse_rear_up 1");
    }

    /// <summary>
    /// Delegates entirely to ETPlayer.instance.
    /// </summary>
    public void jumpingAll()
    {
        ETPlayer.instance.FireVelocityChangeAnimal();
    }

    /// <summary>
    /// Puts the pool spawn point 1.5 units above this object and selects the horse. It does not
    /// call changeAnimal itself.
    /// </summary>
    public void changeHorse()
    {
        SoundManager.instance.rear.Play();
        ObjectPool.instance.getVector = gameObject.transform.position;
        ObjectPool.instance.getVector.y += 1.5f;
        animalId = 0;
    }

    void holyToPool()
    {
        hollyHorse.SetActive(false);
    }

    /// <summary>
    /// Music resumes only if ETPlayer.zmianaMuzyka is false. The method then switches to camera 2,
    /// re-enables input and queues the animal sound.
    /// </summary>
    public void animChangeTime()
    {
        if (!ETPlayer.instance.zmianaMuzyka)
        {
            SoundManager.instance.muzyka.Play();
            SoundManager.instance.muzyka.mute = false;
        }

        ETPlayer.nrCamera = 2;
        ETPlayer.instance.Kamera();

        joy.GetComponent<EasyJoystick>().enable = true;
        for (int a = 0; a < 4; a++)
        {
            btns[a].GetComponent<EasyButton>().enable = true;
        }

        StartCoroutine(waitSoundAnimal());
    }

    IEnumerator waitSoundAnimal()
    {
        yield return new WaitForSeconds(5);

        // animalId is read after the 5 second wait, so a change made in that time plays the new
        // animal's sound. The horse (0) gets none here.
        switch (JoystickEvent.instance.animalId)
        {
            case 1:
                SoundManager.instance.eleHappy.Play();
                break;
            case 2:
                SoundManager.instance.cowHappy.Play();
                break;
            case 3:
                SoundManager.instance.goatHappy.Play();
                break;
        }
    }

    /// <summary>
    /// The animal* helpers crossfade the matching clip on animalsGO[animalId]. For the horse (0)
    /// none of them do anything, because this object's own Animation carries the horse clips.
    /// </summary>
    public void animalJump()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFade("getHit");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFade("ramAttack");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFade("ramAttack");
                break;
        }
    }

    /// <summary>
    /// The queued variants start after the current clip ends instead of blending in at once.
    /// </summary>
    public void animalIdleQueued()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFadeQueued("idleLookAround");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFadeQueued("idle3");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFadeQueued("idleBreathe");
                break;
        }
    }

    public void animalIdle()
    {
        
        switch (animalId)
        {
            case 1:
                // Only animal 1 uses an explicit 0.1 second fade; the others use CrossFade's
                // default length.
                animalsGO[1].GetComponent<Animation>().CrossFade("idleLookAround", 0.1f);
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFade("idle3");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFade("idleBreathe");
                break;
        }
    }

    public void animalRunQue()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFadeQueued("amble");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFadeQueued("run");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFadeQueued("run");
                break;
        }
    }

    public void animalRun()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFade("amble");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFade("run");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFade("run");
                break;
        }
    }

    public void animalEat()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFade("idleEat");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFade("idle2");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFade("idleEat");
                break;
        }
    }

    public void animalAttackBack()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFade("TuskComboAttack");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFade("pawL");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFade("angry2");
                break;
        }
    }

    public void animalWalk()
    {
        switch (animalId)
        {
            case 1:
                animalsGO[1].GetComponent<Animation>().CrossFade("walk");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().CrossFade("walk");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().CrossFade("walk");
                break;
        }
    }

    /// <summary>
    /// Plays a hit reaction only while this object's horse is idle and not jumping, rearing or
    /// dying. Unlike the animal* helpers, it also covers the horse through animalsGO[0].
    /// </summary>
    public void biteHorse()
    {
        if(!GetComponent<Animation>()["horse_jump2"].enabled && !GetComponent<Animation>()["horse_rear_up"].enabled && !GetComponent<Animation>()["horse_rear_up 2"].enabled && !GetComponent<Animation>()["horse_death"].enabled)
        {
        if (GetComponent<Animation>()["horse_Idle"].enabled)
        {
            switch (animalId)
            {
                case 0:
                    animalsGO[0].GetComponent<Animation>().Play("horse_getHit");
                    break;
                case 1:
                    animalsGO[1].GetComponent<Animation>().Play("getHit");
                    break;
                case 2:
                    animalsGO[2].GetComponent<Animation>().Play("getHit");
                    break;
                case 3:
                    animalsGO[3].GetComponent<Animation>().Play("getHit");
                    break;
            }
        }
        }
    }

    /// <summary>
    /// Plays the death clip, disables input, notifies warlockRide, freezes time and shows the
    /// restart panel. At a Time.timeScale of 0, WaitForSeconds coroutines and Invoke timers stop
    /// advancing until the scale is restored.
    /// </summary>
    public void deathHorse()
    {
        switch (animalId)
        {
            case 0:
                animalsGO[0].GetComponent<Animation>().Play("horse_death");
                break;
            case 1:
                animalsGO[1].GetComponent<Animation>().Play("death2");
                break;
            case 2:
                animalsGO[2].GetComponent<Animation>().Play("death");
                break;
            case 3:
                animalsGO[3].GetComponent<Animation>().Play("death");
                break;
        }
        sterowanieONoff(false);
        warlockRide.instance.deathWarlock();
        Time.timeScale = 0;
        restartGame();
    }

    public void restartGame()
    {
        TextScale.instance.restartGamePanel();
    }

    /// <summary>
    /// true enables the joystick and all four buttons together, and false disables them together.
    /// </summary>
    public void sterowanieONoff(bool value)
    {
        if (value == true)
        {
            for (int a=0; a<4; a++)
            {
                btns[a].GetComponent<EasyButton>().enable = true;
            }
            joy.GetComponent<EasyJoystick>().enable = true;
        }
        else
        {
            for (int a = 0; a < 4; a++)
            {
                btns[a].GetComponent<EasyButton>().enable = false;
            }
            joy.GetComponent<EasyJoystick>().enable = false;
        }
    }



    /// <summary>
    /// Raises the JOYSTICK move end event.
    /// </summary>
    /// <param name="move">Move.</param>
    void On_JoystickMoveEnd(MovingJoystick move) 
    {
    }

    /// <summary>
    /// Raises the JOYSTICK move event.
    /// </summary>
    /// <param name="move">Move.</param>
    void On_JoystickMove(MovingJoystick move)
    {

        // Only the movement joystick drives the gait, and every move event from it also stops the
        // bite and drink sounds.
        if (move.joystickName == "Move_Turn_Joystick")//Wlaczanie nowego joysticka
        {
            SoundManager.instance.bite.Stop();
            SoundManager.instance.drink.Stop();

            // The gait follows the vertical axis: 0 < |y| < 0.4 walks, any other negative y trots,
            // 0.4 < y <= 0.9 trots, and y >= 0.9 gallops. For example, y = -0.95 trots rather than
            // gallops, because the y < 0 branch is tested first. A y of exactly 0 or 0.4 matches
            // no branch and leaves the gait as it was.
            if ((Mathf.Abs(move.joystickAxis.y) > 0) && Mathf.Abs(move.joystickAxis.y) < 0.4)
            {
                // The guard checks that the target clip is not already playing and no jump is
                // running. The crossfade and sounds therefore restart only on entering the gait,
                // while the speed below is set on every event.
                if (!GetComponent<Animation>()["horse_jump2"].enabled && !GetComponent<Animation>()["horse_walk"].enabled)
                {
                    if (warlock)
                    {
                        warlockRide.instance.trotWalk();
                    }
                    
                    GetComponent<Animation>().CrossFade("horse_walk");
                    animalWalk();
                    SoundManager.instance.trot.Stop();
                    SoundManager.instance.trot.mute = true;
                    SoundManager.instance.gallop.mute = true;
                    SoundManager.instance.gallop.Stop();
                    SoundManager.instance.walk.mute = false;
                    SoundManager.instance.walk.Play();
                }
                EasyJoystick.instance.speed = new Vector2(60f, 2f);
            }
            else if (move.joystickAxis.y < 0)
            {
                if (!GetComponent<Animation>()["horse_jump2"].enabled && !GetComponent<Animation>()["horse_trot"].enabled)
                {
                    if (warlock)
                    {
                        warlockRide.instance.trotWalk();
                    }
                   
                    GetComponent<Animation>().CrossFade("horse_trot");
                    animalWalk();
                    SoundManager.instance.gallop.mute = true;
                    SoundManager.instance.gallop.Stop();
                    SoundManager.instance.walk.Stop();
                    SoundManager.instance.walk.mute = true;
                    SoundManager.instance.trot.mute = false;
                    // Only the horse has a trot sound; the other animals keep the walk sound while
                    // trotting.
                    if (animalId == 0)
                    {
                        SoundManager.instance.trot.Play();
                    }
                    else
                    {
                        SoundManager.instance.walk.mute = false;
                        SoundManager.instance.walk.Play();
                    }
                }
                EasyJoystick.instance.speed = new Vector2(80f, 3f);
            }
            else if ((Mathf.Abs(move.joystickAxis.y) > 0.4) && (Mathf.Abs(move.joystickAxis.y) <= 0.9))
            {
                if (!GetComponent<Animation>()["horse_jump2"].enabled && !GetComponent<Animation>()["horse_trot"].enabled)
                {
                    if (warlock)
                    {
                        warlockRide.instance.trotWalk();
                    }
                   
                    GetComponent<Animation>().CrossFade("horse_trot");
                    animalWalk();
                    SoundManager.instance.gallop.mute = true;
                    SoundManager.instance.gallop.Stop();
                    SoundManager.instance.walk.Stop();
                    SoundManager.instance.walk.mute = true;
                    SoundManager.instance.trot.mute = false;
                    if (animalId == 0)
                    {
                        SoundManager.instance.trot.Play();
                    }
                    else
                    {
                        SoundManager.instance.walk.mute = false;
                        SoundManager.instance.walk.Play();
                    }
                }
                EasyJoystick.instance.speed = new Vector2(80f, 3f);
            }
            else if (Mathf.Abs(move.joystickAxis.y) >= 0.9)
            {
                // Uses nazwaAnimacji and the gallop speeds, so SlowDownHorse changes both the clip
                // and the speed of the fastest gait.
                if (!GetComponent<Animation>()["horse_jump2"].enabled && !GetComponent<Animation>()[nazwaAnimacji].enabled)
                {
                    if (warlock)
                    {
                        warlockRide.instance.gallop();
                    }
                   
                    GetComponent<Animation>().CrossFade(nazwaAnimacji, 0.2f);
                    animalRun();
                    SoundManager.instance.trot.mute = true;
                    SoundManager.instance.trot.Stop();
                    SoundManager.instance.walk.Stop();
                    SoundManager.instance.walk.mute = true;
                    SoundManager.instance.gallop.mute = false;
                    SoundManager.instance.gallop.Play();
                }
                EasyJoystick.instance.speed = new Vector2(szybkoscGalopu1, szybkoscGalopu2);

            }
        }
    }
    
    /// <summary>
    /// Takes effect from the next gallop-branch event. It is not saved to PlayerPrefs and does not
    /// touch the static speeds.
    /// </summary>
    public void SlowDownHorse (float predkosc1, float predkosc2, string nazwa)//Przekazywanie nowych danych dla animacji i wolniejszego biegu
    {
        szybkoscGalopu1 = predkosc1;
        szybkoscGalopu2 = predkosc2;
        nazwaAnimacji = nazwa;
    }

    /// <summary>
    /// Sets both the instance speeds and the static speeds. With dellKeySpeed true the saved keys
    /// are removed, so the next Start falls back to 60 and 10.
    /// </summary>
    public void changeSpeed (float speed1F, float speed2F, bool dellKeySpeed)
    {
        speed1 = speed1F;
        speed2 = speed2F;
        szybkoscGalopu1 = speed1F;
        szybkoscGalopu2 = speed2F;
        if (!dellKeySpeed)
        {
            PlayerPrefs.SetFloat("speedChange1", speed1);
            PlayerPrefs.SetFloat("speedChange2", speed2);
        }
        else
        {
            PlayerPrefs.DeleteKey("speedChange1");
            PlayerPrefs.DeleteKey("speedChange2");
        }
    }

    /// <summary>
    /// Plays a kick on this object and the animal's attack clip, then that animal's sound. For the
    /// horse, the camera also shakes.
    /// </summary>
    public void Death()
    {
        GetComponent<Animation>().CrossFade("horse_kick");
            animalAttackBack();
        switch (instance.animalId)
        {
            case 0:
                // The coroutine is started by name, so the method name must stay "Example".
                StartCoroutine("Example");
                SoundManager.instance.rear.Play();
                break;
            case 1:
                SoundManager.instance.eleHappy.Play();
                break;
            case 2:
                SoundManager.instance.cowHappy.Play();
                break;
            case 3:
                SoundManager.instance.goatHappy.Play();
                break;
        }
    }

    IEnumerator Example()
    {
        // Waits a fifth of this object's default Animation clip, so a 2 second clip shakes after
        // 0.4 seconds.
        yield return new WaitForSeconds(GetComponent<Animation>().clip.length / 5);
        CameraShake.instance.Shake();
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "biteHorse")
        {
            biteHorse();
            // The reduction shrinks as dataItem.modifDefense grows: a modifDefense of 2 gives
            // 0.025. A modifDefense of 0 gives positive infinity under float division rather than
            // an exception.
            SlupekJedzenie.instance.downZadowolenieAtak(0.05f / dataItem.modifDefense);
        }
    }

}
