/*
 * Runs one enemy that chases a horse, bites it and takes damage from it. The enemy's name must
 * contain WOLF, BOAR or MUMMY to find its bite collider. Awake finds the horse through the "model"
 * object, and Start sets 10 health and a per-wolfID damage divisor, then parks the enemy with
 * stopAgent. startAgent and stopAgent switch between chasing and idling; trigger events, getHit
 * and hitHorse pass damage both ways and report to SlupekJedzenie, sharing its checkFight flag. At
 * zero health getHit drops loot bags through ObjectPool, and the object is destroyed on its next
 * trigger exit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class agentTarget : MonoBehaviour {



    /// <summary>
    /// Every Awake overwrites this static field, so with several enemies in the scene it refers to
    /// whichever woke last.
    /// </summary>
    public static agentTarget instance;
    private Transform target;
    private Transform horse;
    private Vector3 position;
    public float[] newTarget;
    private float nrTarget;
    NavMeshAgent agent;
    /// <summary>
    /// True while the enemy is at the horse, parked or dead; Update only steers the agent toward
    /// target while this is false.
    /// </summary>
    public bool targetOK;
    /// <summary>
    /// Chase flag set by startAgent; only Start clears it, so after stopAgent Update still turns a
    /// living enemy toward the horse.
    /// </summary>
    public bool radar;
    /// <summary>
    /// Starts at 10 in Start; getHit subtracts from it, and any value at or below zero counts as
    /// dead in every check.
    /// </summary>
    private float healthNr;
    private float downNr;
    /// <summary>
    /// Child holding the bite BoxCollider; it stays null if the object's name contains none of
    /// WOLF, BOAR or MUMMY.
    /// </summary>
    private GameObject childWolf;
    private int animalId;
    private float ModAttack;
    /// <summary>
    /// Divisor on the damage this enemy takes when JoystickEvent's animalId is 0; a larger value
    /// means a tougher enemy.
    /// </summary>
    private float modifEnemy;
    private float ModDefense;
    private float attackPowerEnemy;
    private GameObject horseParent;

    /// <summary>
    /// Selects divisor, sounds, horse damage, experience and loot; only 0 to 9 are handled, and any
    /// other value leaves modifEnemy at its default 0 and plays no sound.
    /// </summary>
    public int wolfID;
    // Use this for initialization

    void Awake () 
    {
        instance = this;
        // GameObject.Find returns null when no active object is named "model", so the scene must
        // contain one with the Horse child paths used below.
        horseParent = GameObject.Find("model");
        // target is the navigation destination and horse is the look-at point, so the enemy runs
        // to the pelvis marker but faces the horse root.
        target = horseParent.transform.Find("Horse/horse_BIP/horse Pelvis/target");
        horse = horseParent.transform.Find("Horse");
        
    }

    void Start () {
     
        healthNr = 10f;
        // For example, wolfID 3 gives 0.12, so an animalId 0 hit does 0.1 * modifAttack / 0.12,
        // about 0.83 * modifAttack, which is far more than the 0.14 * modifAttack that wolfID 0
        // takes.
        switch (wolfID)
        {
            case (0):
                modifEnemy = 0.7f;
                break;
            case (1):
                modifEnemy = 0.8f;
                break;
            case (2):
                modifEnemy = 1f;
                break;
            case (3):
                modifEnemy = 0.12f;
                break;
            case (4):
                modifEnemy = 3f;
                break;
            case (5):
                modifEnemy = 7f;
                break;
            case(6):
                modifEnemy = 8f;
                break;
            case(7):
                modifEnemy = 9f;
                break;
            case (8):
                modifEnemy = 2f;
                break;
            case (9):
                modifEnemy = 10f;
                break;
                
        }

        
        // The three checks are independent, so a name holding more than one of the words takes the
        // child of the last match.
        if(gameObject.name.Contains("WOLF"))
        {
            childWolf = gameObject.transform.FindChild("STANDARD_WOLF_").gameObject;
        }
        if (gameObject.name.Contains("BOAR"))
        {
            childWolf = gameObject.transform.FindChild("BOAR_").gameObject;
        }
        if (gameObject.name.Contains("MUMMY"))
        {
            childWolf = gameObject.transform.FindChild("root01").gameObject;
        }
        agent = GetComponent<NavMeshAgent>();
        radar = false;
        // Called last so the enemy starts idle: agent stopped and disabled, body kinematic, bite
        // colliders off and checkFight false.
        stopAgent();
       
	}
	
	// Update is called once per frame
	void Update () {

        // The destination is reset every frame so the chase follows the moving horse; it stops
        // once targetOK is set on contact or death.
        if (!targetOK && healthNr > 0 && radar)
        {
            agent.SetDestination(target.position);
        }

        if (healthNr > 0 && radar)
        {
             gameObject.transform.LookAt(horse);
        }
	}

    /// <summary>
    /// A "horsi" trigger means the enemy has reached the horse, so it halts and queues biting. A
    /// "glowa" trigger means the enemy is struck: it plays a random hit sound and takes damage
    /// chosen by JoystickEvent's animalId.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "horsi" && healthNr > 0)
        {
            
            targetOK = true;

            gameObject.GetComponent<Animation>().CrossFade("runBite");
            gameObject.GetComponent<Animation>().CrossFadeQueued("standBite2");
            // targetOK is set first so the next Update does not send the agent moving again.
            agent.Stop();
            
        }
        if (other.gameObject.tag == "glowa" && healthNr > 0)
        {
            animalId = JoystickEvent.instance.animalId;

            // The integer overload excludes its upper bound, so the result is 0, 1 or 2, one for
            // each hit sound.
            int nRandom = Random.Range(0, 3);
            switch (nRandom)
            {
                case (0):
                    SoundManager.instance.hit0.Play();
                    break;
                case(1):
                    SoundManager.instance.hit1.Play();
                    break;
                case(2):
                    SoundManager.instance.hit2.Play();
                    break;
            }

            // Only animalId 0 scales with attack and enemy toughness, for example modifAttack 2
            // against wolfID 0 gives 0.2 / 0.7, about 0.29 per hit, or 35 hits from 10 health. Ids
            // 1 to 3 do fixed damage, and 3 kills a full-health enemy in one hit. Any other id
            // does no damage.
            switch (animalId)
            {
                case (0):
                    getHit(0.1f*dataItem.modifAttack/modifEnemy);
                    break;
                case (1):
                    getHit(4f);
                    break;
                case (2):
                    getHit(2f);
                    break;
                case (3):
                    getHit(10f);
                    break;
            }
        }
    }

    /// <summary>
    /// Caches both modifiers offset by one; hitHorse recomputes ModDefense itself before dividing
    /// by it.
    /// </summary>
    public void changeMofifiers()
    {
        ModAttack = dataItem.modifAttack + 1;
        ModDefense = dataItem.modifDefense + 1;
    }

    /// <summary>
    /// Only a living enemy restarts. It plays the attack sound for its kind, re-arms both bite
    /// colliders, clears targetOK so Update steers again, and sets radar and checkFight.
    /// </summary>
    public void startAgent()
    {
        if (healthNr > 0)
        {
            switch (wolfID)
            {
                case (0):
                    SoundManager.instance.woolfAtack.Play();
                    break;
                case (1):
                    SoundManager.instance.woolfAtack.Play();
                    break;
                case (2):
                    SoundManager.instance.woolfAtack.Play();
                    break;
                case (3):
                    SoundManager.instance.boarAtack.Play();
                    break;
                case (4):
                    SoundManager.instance.mummyAtack.Play();
                    break;
                case (5):
                    SoundManager.instance.woolfAtack.Play();
                    break;
                case (6):
                    SoundManager.instance.woolfAtack.Play();
                    break;
                case (7):
                    SoundManager.instance.woolfAtack.Play();
                    break;
                case (8):
                    SoundManager.instance.boarAtack.Play();
                    break;
                case (9):
                    SoundManager.instance.mummyAtack.Play();
                    break;

            }
            // Both colliders must be on for the horse and bite triggers to fire again after
            // stopAgent switched them off.
            childWolf.GetComponentInChildren<BoxCollider>().enabled = true;
            gameObject.GetComponentInChildren<BoxCollider>().enabled = true;
            targetOK = false;
            // Start and stopAgent leave the agent disabled, so it is enabled before it resumes.
            gameObject.GetComponent<NavMeshAgent>().enabled = true;
            agent.Resume();
            radar = true;
            ModAttack = dataItem.modifAttack + 1;
            SlupekJedzenie.instance.checkFight = true;
            gameObject.GetComponent<Animation>().CrossFade("run");
        }
        
    }
    

    /// <summary>
    /// Stops this kind's attack sound and closes the tip unless it is saved. A living enemy is then
    /// halted and parked. checkFight is cleared even for a dead enemy.
    /// </summary>
    public void stopAgent()
    {
        switch (wolfID)
        {
            case (0):
                SoundManager.instance.woolfAtack.Stop();
                break;
            case (1):
                SoundManager.instance.woolfAtack.Stop();
                break;
            case (2):
                SoundManager.instance.woolfAtack.Stop();
                break;
            case (3):
                SoundManager.instance.boarAtack.Stop();
                break;
            case (4):
                SoundManager.instance.mummyAtack.Stop();
                break;
            case (5):
                SoundManager.instance.woolfAtack.Stop();
                break;
            case (6):
                SoundManager.instance.woolfAtack.Stop();
                break;
            case (7):
                SoundManager.instance.woolfAtack.Stop();
                break;
            case (8):
                SoundManager.instance.boarAtack.Stop();
                break;
            case (9):
                SoundManager.instance.mummyAtack.Stop();
                break;

        }
        if (!dataItem.tipSave[8])
        {
            TextScale.instance.offFingerNoSave();
        }
        if(healthNr > 0)
        {
            // The agent is enabled before agent.Stop because Unity only allows Stop on an active
            // agent; it is disabled again at the end so the parked enemy cannot move.
            gameObject.GetComponent<NavMeshAgent>().enabled = true;
            gameObject.GetComponent<Rigidbody>().isKinematic = false;
            childWolf.GetComponentInChildren<BoxCollider>().enabled = false;
            gameObject.GetComponentInChildren<BoxCollider>().enabled = false;
            targetOK = true;
            agent.Stop();
            gameObject.GetComponent<Animation>().CrossFade("idleNormal");
            SlupekJedzenie.instance.icoWolfDisabled();
            // A kinematic body is not pushed by physics, so the idle enemy keeps its place until
            // startAgent.
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
            gameObject.GetComponent<NavMeshAgent>().enabled = false;
        }
        SlupekJedzenie.instance.checkFight = false;
    }

    /// <summary>
    /// Damage to the horse is the wolfID base divided by modifDefense + 1 and then doubled. For
    /// example, wolfID 9 with modifDefense 1 gives 0.3 / 2 = 0.15, and 0.3 is passed on. An
    /// unhandled wolfID reuses the previous attackPowerEnemy, which starts at 0.
    /// </summary>
    public void hitHorse()
    {
        SlupekJedzenie.instance.checkFight = true;
        SoundManager.instance.hit1.Play();
        ModDefense = dataItem.modifDefense + 1;
        switch (wolfID)
        {
            case (0):
                attackPowerEnemy = 0.025f / ModDefense;
                break;
            case (1):
                attackPowerEnemy = 0.05f / ModDefense;
                break;
            case (2):
                attackPowerEnemy = 0.03f / ModDefense;
                break;
            case (3):
                attackPowerEnemy = 0.014f / ModDefense;
                break;
            case (4):
                attackPowerEnemy = 0.08f / ModDefense;
                break;
            case (5):
                attackPowerEnemy = 0.1f / ModDefense;
                break;
            case (6):
                attackPowerEnemy = 0.2f / ModDefense;
                break;
            case (7):
                attackPowerEnemy = 0.15f / ModDefense;
                break;
            case (8):
                attackPowerEnemy = 0.12f / ModDefense;
                break;
            case (9):
                attackPowerEnemy = 0.3f / ModDefense;
                break;
            

        }
        SlupekJedzenie.instance.downZadowolenieAtak(attackPowerEnemy*2);
        JoystickEvent.instance.biteHorse();
    }

    /// <summary>
    /// Death in getHit only plays the animation; the object is removed here on its next trigger
    /// exit. A living enemy leaving the horse resumes the chase through startAgent.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (healthNr <= 0)
        {
            SlupekJedzenie.instance.checkFight = false;
            Destroy(gameObject);
        }
        // The healthNr check also keeps this branch from running after Destroy above, which only
        // takes effect at the end of the frame.
        if (other.gameObject.tag == "horsi" && healthNr > 0)
        {
            gameObject.GetComponent<Animation>().CrossFade("run");
            
            targetOK = false;
            startAgent();
        }
    }

    /// <summary>
    /// Subtracts value from health and reports health as a fraction of the starting 10 to the
    /// health bar. For example, 10 minus 4 gives 6 and reports 0.6. On reaching zero it grants
    /// experience, drops bags and shuts the enemy down.
    /// </summary>
    public void getHit(float value)
    {
        if (!dataItem.tipSave[8])
        {
            TextScale.instance.offFinger(8);
        }
        gameObject.GetComponent<Animation>().CrossFade("getHit2");
        healthNr -= value;
        // An overkill gives a negative fraction, for example 2 - 4 = -2 reports -0.2.
        downNr = healthNr/10;
        SlupekJedzenie.instance.wolfHealthDown(downNr, wolfID);
        // Runs once per death, since OnTriggerEnter only calls getHit while health is positive.
        if (healthNr <= 0)
        { 
            
            SlupekJedzenie.instance.checkFight = false;
            Debug.Log("false");
            switch (wolfID)
            {
                case (0):
                    SlupekJedzenie.instance.expUp(0.6f);
                    SoundManager.instance.woolfHit.Play();
                    // The static bagControl.itemNr is set before the pool is asked for a bag.
                    // Wolves set 0, boars 1 and mummies 3.
                    bagControl.itemNr = 0;
                       // The spawn point is written into ObjectPool.getVector, offset one unit
                       // back on x and z, before GetObjectForType is asked for a "bag".
                       ObjectPool.instance.getVector = gameObject.transform.position;
 
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;
                    
                        ObjectPool.instance.GetObjectForType("bag", true);
                    break;
                case (1):
                    SoundManager.instance.woolfHit.Play();
                    SlupekJedzenie.instance.expUp(0.8f);
                    bagControl.itemNr = 0;
                    ObjectPool.instance.getVector = gameObject.transform.position;

                    ObjectPool.instance.getVector.z -= 1f;
                    ObjectPool.instance.getVector.x -= 1f;

                    ObjectPool.instance.GetObjectForType("bag", true);
                    break;
                case (2):
                    SoundManager.instance.woolfHit.Play();
                    SlupekJedzenie.instance.expUp(1f);
                    bagControl.itemNr = 0;
                    ObjectPool.instance.getVector = gameObject.transform.position;

                    ObjectPool.instance.getVector.z -= 1f;
                    ObjectPool.instance.getVector.x -= 1f;

                    ObjectPool.instance.GetObjectForType("bag", true);
                    break;
                case (3):
                    SoundManager.instance.boarHit.Play();
                    SlupekJedzenie.instance.expUp(0.4f);
                    bagControl.itemNr = 1;
                    ObjectPool.instance.getVector = gameObject.transform.position;

                    ObjectPool.instance.getVector.z -= 1f;
                    ObjectPool.instance.getVector.x -= 1f;

                    ObjectPool.instance.GetObjectForType("bag", true);
                    break;
                case (4):
                    SoundManager.instance.mummyHit.Play();
                    SlupekJedzenie.instance.expUp(1.2f);
                    bagControl.itemNr = 3;


                    ObjectPool.instance.getVector = gameObject.transform.position;
                    // The offsets add up across passes, so the bags line up diagonally: pass 0
                    // moves 1.8 and pass 1 another 2, giving -1.8 and -3.8 on both x and z.
                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 0)
                        {
                            ObjectPool.instance.getVector.z -= 0.8f;
                            ObjectPool.instance.getVector.x -= 0.8f;
                        }
                        if (i == 1)
                        {
                            ObjectPool.instance.getVector.z -= 1f;
                            ObjectPool.instance.getVector.x -= 1f;
                        }
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;

                        ObjectPool.instance.GetObjectForType("bag", true);
                        
                    }
                    break;
                

                case (5):
                    SoundManager.instance.woolfHit.Play();
                    SlupekJedzenie.instance.expUp(2f);
                    bagControl.itemNr = 0;

                    ObjectPool.instance.getVector = gameObject.transform.position;
                    // Three bags, at -1.8, -3.8 and -5.8 on x and z from the enemy.
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            ObjectPool.instance.getVector.z -= 0.8f;
                            ObjectPool.instance.getVector.x -= 0.8f;
                        }
                        if (i >=1)
                        {
                            ObjectPool.instance.getVector.z -= 1f;
                            ObjectPool.instance.getVector.x -= 1f;
                        }
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;

                        ObjectPool.instance.GetObjectForType("bag", true);
                        
                    }
                    break;
                case (6):
                    SoundManager.instance.woolfHit.Play();
                    SlupekJedzenie.instance.expUp(3f);
                    bagControl.itemNr = 0;
                    ObjectPool.instance.getVector = gameObject.transform.position;
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            ObjectPool.instance.getVector.z -= 0.8f;
                            ObjectPool.instance.getVector.x -= 0.8f;
                        }
                        if (i >= 1)
                        {
                            ObjectPool.instance.getVector.z -= 1f;
                            ObjectPool.instance.getVector.x -= 1f;
                        }
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;

                        ObjectPool.instance.GetObjectForType("bag", true);
                        
                    }
                    break;
                case (7):
                    SoundManager.instance.woolfHit.Play();
                    SlupekJedzenie.instance.expUp(4f);
                    bagControl.itemNr = 0;
                    ObjectPool.instance.getVector = gameObject.transform.position;
                    for (int i = 0; i < 3; i++)
                    {
                        if (i == 0)
                        {
                            ObjectPool.instance.getVector.z -= 0.8f;
                            ObjectPool.instance.getVector.x -= 0.8f;
                        }
                        if (i >= 1)
                        {
                            ObjectPool.instance.getVector.z -= 1f;
                            ObjectPool.instance.getVector.x -= 1f;
                        }
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;

                        ObjectPool.instance.GetObjectForType("bag", true);
                        
                    }
                    break;

                case (8):
                    SoundManager.instance.boarHit.Play();
                    SlupekJedzenie.instance.expUp(1f);
                    bagControl.itemNr = 1;
                    ObjectPool.instance.getVector = gameObject.transform.position;
                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 0)
                        {
                            ObjectPool.instance.getVector.z -= 0.8f;
                            ObjectPool.instance.getVector.x -= 0.8f;
                        }
                        if (i == 1)
                        {
                            ObjectPool.instance.getVector.z -= 1f;
                            ObjectPool.instance.getVector.x -= 1f;
                        }
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;

                        ObjectPool.instance.GetObjectForType("bag", true);
                        
                    }
                    break;
                    case (9):
                    SoundManager.instance.mummyHit.Play();
                    SlupekJedzenie.instance.expUp(8f);
                    bagControl.itemNr = 3;
                    ObjectPool.instance.getVector = gameObject.transform.position;
                    // Five bags: the first three passes move 1.8 each (-1.8, -3.6, -5.4), the last
                    // two 2 each (-7.4, -9.4).
                    for (int i = 0; i < 5; i++)
                    {
                        if(i < 3)
                        {
                            ObjectPool.instance.getVector.z -= 0.8f;
                            ObjectPool.instance.getVector.x -= 0.8f;
                        }
                        if (i >= 3)
                        {
                            ObjectPool.instance.getVector.z -= 1f;
                            ObjectPool.instance.getVector.x -= 1f;
                        }
                        ObjectPool.instance.getVector.z -= 1f;
                        ObjectPool.instance.getVector.x -= 1f;

                        ObjectPool.instance.GetObjectForType("bag", true);
                        
                    }
                    break;
               
            }
            // The death animation plays, the bite collider goes off and targetOK stops Update from
            // steering. The object remains until OnTriggerExit destroys it.
            gameObject.GetComponent<Animation>().CrossFade("death");
            SlupekJedzenie.instance.icoWolfDisabled();
            childWolf.GetComponentInChildren<BoxCollider>().enabled = false;
            targetOK = true;
            switch (wolfID)
            {
                case (0):
                    SoundManager.instance.woolfAtack.Stop();
                    break;
                case (1):
                    SoundManager.instance.woolfAtack.Stop();
                    break;
                case (2):
                    SoundManager.instance.woolfAtack.Stop();
                    break;
                case (3):
                    SoundManager.instance.boarAtack.Stop();
                    break;
                case (4):
                    SoundManager.instance.mummyAtack.Stop();
                    break;
                case (5):
                    SoundManager.instance.woolfAtack.Stop();
                    break;
                case (6):
                    SoundManager.instance.woolfAtack.Stop();
                    break;
                case (7):
                    SoundManager.instance.woolfAtack.Stop();
                    break;
                case (8):
                    SoundManager.instance.boarAtack.Stop();
                    break;
                case (9):
                    SoundManager.instance.mummyAtack.Stop();
                    break;

            }
            // The agent is stopped so the dead enemy does not keep sliding toward its last
            // destination.
            agent.Stop();
            
        }
        else if (healthNr > 0)
        {
            
            // A surviving enemy queues the biting stance to play after the getHit2 crossfade
            // finishes.
            gameObject.GetComponent<Animation>().CrossFadeQueued("standBite2");
        }
        
    }
}
