/*
 * Drives the player's animal: button and joystick events become jump, eat, rear and attack
 * animations with matching sounds and coroutines, and a button cycles between two cameras. It also
 * restores and changes worn cosmetic items from PlayerPrefs keys, showing or hiding the matching
 * scene objects. Fist, horn and effect items feed attack and defense numbers that
 * resetAttackDefense writes into dataItem and then pushes to every agentTarget through
 * changeMofifiers. Awake caches all item objects with GameObject.Find before hiding any of them,
 * and the later methods work only on those cached references. Input handlers are attached in
 * OnEnable and detached in OnDisable and OnDestroy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.Advertisements;

public class ETPlayer : MonoBehaviour {
	/// <summary>
	/// Static handle assigned in Awake, so the most recently awoken ETPlayer is the one other
	/// scripts reach.
	/// </summary>
	public static ETPlayer instance;
	GameObject kamerka2,arrow;

	/// <summary>
	/// These trigger flags are set from outside and read when an action finishes. jedzonko uses
	/// them to choose the sound and refill, and RearJablon uses them to choose what to spawn.
	/// </summary>
	public bool appleTrig;
	public bool jedzenieTrig;
	public bool picieTrig;
	public bool kwiatekTrig;
	public bool grzybekTrig;
	public bool cocoTreeTrig;

	GameObject kamerka, hitFx;
	Transform model;

	public Transform gun;

	public bool skok;
	public bool zmianaKamery;
	public bool zmianaArrow;
	public bool zmianaMuzyka;

	public int globalStrzalki,globalPotki,globalJablka;
	bool warlock;


	/// <summary>
	/// Static, so the camera index survives scene reloads and is shared by every instance. Kamera
	/// cycles it through 0, 1, 2.
	/// </summary>
	public static int nrCamera;
	GameObject glasses,wings1,wings2,tattoo,helper;
	public Material[] wingsMAT;
	public Texture[] glassesTXT;
	public Texture[] tatoosTXT;
	/// <summary>
	/// Per-slot bonuses combined by resetAttackDefense. The fist and horn values come from
	/// resetModif, and the super values scale the total.
	/// </summary>
	public float modAttackFist,modDefenseFist,modAttackFx,modDefenseFx;
	float modDefenseHorns,modAttackHorns,superModAttack,superModDefense;
	GameObject horseHead;

	/// <summary>
	/// Filled once in Awake by index, so list position i matches the "...SaveList" + i key. The
	/// cached references are needed because GameObject.Find cannot locate these objects after they
	/// are deactivated.
	/// </summary>
	List<GameObject> fisty = new List<GameObject>();
	List<GameObject> Rfisty = new List<GameObject>();
	List<GameObject> horns = new List<GameObject>();
	List<GameObject> hats = new List<GameObject>();
	List<GameObject> fxFist = new List<GameObject>();

	/// <summary>
	/// The events are static, so each subscription here has a matching removal in OnDisable and
	/// OnDestroy.
	/// </summary>
	void OnEnable() {
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
		EasyButton.On_ButtonDown += On_ButtonDown;
	}

	void Awake () {
		instance = this;

		// Neutral multipliers. They stay at 1 unless the saved effect key below exists.
		superModAttack = 1f;
		superModDefense = 1f;
		hitFx = GameObject.Find("Hit");
		// The loop runs with i equal to 0 only, so a saved effect sets both super modifiers to
		// 1.2.
		for (int i = 0; i < 1; i++)
		{
			helper = GameObject.Find("Effect" + i);
			fxFist.Add(helper);

			if (!PlayerPrefs.HasKey("FxFisty" + i))
			{
				fxFist[i].SetActive(false);
			}
			else
			{
				dataItem.fxSave = true;
				fxFist[i].SetActive(true);
				if (i == 0)
				{
					superModAttack = 1.2f;
					superModDefense = 1.2f;

				}
				else
				{
					superModAttack = i * 1.3f;
					superModDefense = i * 1.3f;
				}
			}
		}
		kamerka = transform.FindChild("Horse/Main Camera").gameObject;
		kamerka2 = transform.FindChild("Horse/Main Camera2").gameObject;
		arrow = GameObject.Find("Effect16Arrow");
		modAttackFist = 0f;
		modDefenseHorns = 0f;
		modAttackHorns = 0f;
		modDefenseFist = 0f;

		horseHead = GameObject.Find("horse Head");
		horseHead.GetComponent<BoxCollider>().enabled = false;

		for (int i = 0; i < tatoosTXT.Length; i++)
		{
			// Overwrites whatever the inspector holds with textures loaded by index. Array length
			// is set in the inspector, and that length decides how many are loaded.
			tatoosTXT[i] = Resources.Load("Tattoos/tattoo"+i) as Texture;
		}

		glasses = GameObject.Find("glasses");
		wings1 = GameObject.Find("Wings1");
		wings2 = GameObject.Find("Wings2"); 
		tattoo = GameObject.Find("tattoo");

		if (!PlayerPrefs.HasKey("WingsSave"))
		{
			wings1.SetActive(false);
			wings2.SetActive(false);
		}
		else
		{
			dataItem.wingsSave = true;
			wings1.SetActive(true);
			wings2.SetActive(true);
			// The saved int is used directly as an index, so it must stay below wingsMAT.Length.
			wings1.GetComponent<MeshRenderer>().material = wingsMAT[PlayerPrefs.GetInt("WingsSave")];
			wings2.GetComponent<MeshRenderer>().material = wingsMAT[PlayerPrefs.GetInt("WingsSave")];
			if (PlayerPrefs.GetInt("WingsSave") == 0)
			{
				// Each wing index selects its own changeSpeed arguments. This dereferences
				// JoystickEvent.instance, so that singleton must already exist whenever wings are
				// saved at Awake time.
				JoystickEvent.instance.changeSpeed(90f,12f,false);
			}
			else if (PlayerPrefs.GetInt("WingsSave") == 1)
			{
				JoystickEvent.instance.changeSpeed(115f,14f,false);
			}
			else if (PlayerPrefs.GetInt("WingsSave") == 2)
			{
				JoystickEvent.instance.changeSpeed(140f,16f, false);
			}
		}
		if (!PlayerPrefs.HasKey("GlassesSave"))
		{
			glasses.SetActive(false);
		}
		else
		{
			dataItem.glassesSave = true;
			glasses.SetActive(true);
			glasses.GetComponent<MeshRenderer>().material.mainTexture = glassesTXT[PlayerPrefs.GetInt("GlassesSave")];
		}
		if (!PlayerPrefs.HasKey("TattooSave"))
		{
			tattoo.SetActive(false);
		}
		else
		{
			dataItem.tattoosSave = true;
			tattoo.SetActive(true);
		}
		// Runs even without a saved tattoo. PlayerPrefs.GetInt returns 0 for a missing key, so
		// texture 0 is assigned while the object stays hidden.
		tattoo.GetComponent<MeshRenderer>().material.mainTexture = tatoosTXT[PlayerPrefs.GetInt("TattooSave")];

		for (int i = 0; i < 9; i++)
		{
			helper = GameObject.Find("Fist" + i);
			fisty.Add(helper);

			helper = GameObject.Find("RFist" + i);
			Rfisty.Add(helper);

			if (!PlayerPrefs.HasKey("FistySaveList" + i))
			{
				Rfisty[i].SetActive(false);
				fisty[i].SetActive(false);
			}
			else
			{
				fisty[i].SetActive(true);
				Rfisty[i].SetActive(true);
				// Each saved fist recomputes the fist modifiers. With several keys present, the
				// highest index wins because it is processed last.
				resetModif(0,i);
			}
		}

		for (int i = 0; i < 4; i++)
		{
			helper = GameObject.Find("horn" + i);
			horns.Add(helper);

			if (!PlayerPrefs.HasKey("HornsSaveList" + i))
			{
				horns[i].SetActive(false);
			}
			else
			{
				horns[i].SetActive(true);
				resetModif(1,i);
				dataItem.hornsSave = true;
			}

			// Only three hat objects exist, so hats are handled inside the horn loop for i = 0..2.
			if (i < 3)
			{
				helper = GameObject.Find("hats" + i);
				hats.Add(helper);

				if (!PlayerPrefs.HasKey("HatsSaveList" + i))
				{
					hats[i].SetActive(false);
				}
				else
				{
					dataItem.hatsSave = true;
					hats[i].SetActive(true);
				}
			}
		}
		hitFx.SetActive(false);
		// Runs once more after all items are applied so dataItem reflects the final combination,
		// even when no item was saved.
		this.resetAttackDefense();
	}

	/// <summary>
	/// Re-shows (true) or hides (false) every cosmetic object without changing saved keys. On the
	/// true path, saved horns also recompute horn modifiers, while fists are only shown. On the
	/// false path, all objects are hidden and the modifiers are left untouched.
	/// </summary>
	public void checkItemOnOff(bool check){
		if (check)
		{
			hitFx.SetActive(true);			
			for (int i = 0; i < 1; i++)
			{
				if (!PlayerPrefs.HasKey("FxFisty" + i))
				{
					fxFist[i].SetActive(false);
				}
				else
				{
					fxFist[i].SetActive(true);
				}
			}
			if (!PlayerPrefs.HasKey("WingsSave"))
			{
				wings1.SetActive(false);
				wings2.SetActive(false);
			}
			else
			{
				dataItem.wingsSave = true;
				wings1.SetActive(true);
				wings2.SetActive(true);
				wings1.GetComponent<MeshRenderer>().material = wingsMAT[PlayerPrefs.GetInt("WingsSave")];
				wings2.GetComponent<MeshRenderer>().material = wingsMAT[PlayerPrefs.GetInt("WingsSave")];
			}
			if (!PlayerPrefs.HasKey("GlassesSave"))
			{
				glasses.SetActive(false);
			}
			else
			{
				dataItem.glassesSave = true;
				glasses.SetActive(true);
				glasses.GetComponent<MeshRenderer>().material.mainTexture = glassesTXT[PlayerPrefs.GetInt("GlassesSave")];
			}
			if (!PlayerPrefs.HasKey("TattooSave"))
			{
				tattoo.SetActive(false);
			}
			else
			{
				dataItem.tattoosSave = true;
				tattoo.SetActive(true);
			}
			tattoo.GetComponent<MeshRenderer>().material.mainTexture = tatoosTXT[PlayerPrefs.GetInt("TattooSave")];
			for (int i = 0; i < 9; i++)
			{
				if (!PlayerPrefs.HasKey("FistySaveList" + i))
				{
					Rfisty[i].SetActive(false);
					fisty[i].SetActive(false);
				}
				else
				{
					fisty[i].SetActive(true);
					Rfisty[i].SetActive(true);
				}
			}
			for (int i = 0; i < 4; i++)
			{
				if (!PlayerPrefs.HasKey("HornsSaveList" + i))
				{
					horns[i].SetActive(false);
				}
				else
				{
					horns[i].SetActive(true);
					resetModif(1,i);
					dataItem.hornsSave = true;
				}
				if (i < 3)
				{
					if (!PlayerPrefs.HasKey("HatsSaveList" + i))
					{
						hats[i].SetActive(false);
					}
					else
					{
						dataItem.hatsSave = true;
						hats[i].SetActive(true);
					}
				}
			}
		}else{
			hitFx.SetActive(false);

			for (int i = 0; i < 1; i++)
			{
				fxFist[i].SetActive(false);
			}
			wings1.SetActive(false);
			wings2.SetActive(false);
			glasses.SetActive(false);
			tattoo.SetActive(false);

			for (int i = 0; i < 9; i++)
			{
				Rfisty[i].SetActive(false);
				fisty[i].SetActive(false);
			}
			for (int i = 0; i < 4; i++)
			{
				horns[i].SetActive(false);
				if (i < 3)
				{
					hats[i].SetActive(false);
				}
			}
		}
	}

	public void addItem(int item, int idToBuy)
	{
		// idToBuy picks the item slot and item picks the variant. For most slots one specific item
		// value only clears the slot, without equipping anything.
		switch (idToBuy) {
			case 0:
				if (item == 3)
				{
					removeItem(idToBuy);
				}
				else
				{
					// removeItem runs before the new key is written; in the reverse order, the
					// just-saved key would be deleted again.
					removeItem(idToBuy);
					PlayerPrefs.SetInt("HatsSaveList" + item, 1);
					dataItem.hatsSave = true;

					hats[item].SetActive(true);
				}
				break;
			case 1:
				if (item == 23)
				{
					removeItem(idToBuy);
				}
				else
				{
					removeItem(idToBuy);
					PlayerPrefs.SetInt("GlassesSave", item);
					glasses.SetActive(true);
					dataItem.glassesSave = true;
					glasses.GetComponent<MeshRenderer>().material.mainTexture = glassesTXT[item];
				}
				break;
			case 2:
				// Skin has no objects here. The choice is stored and
				// skoraMatGra.instance.skinChange applies it.
				PlayerPrefs.SetInt("materialSkory", item);
				skoraMatGra.instance.skinChange();
				break;
			case 3:
				if (item == 4)
				{
					removeItem(idToBuy);
				}
				else
				{
					removeItem(idToBuy);
					PlayerPrefs.SetInt("HornsSaveList" + item, 1);
					horns[item].SetActive(true);
					dataItem.hornsSave = true;
					// Example: horn 1 gives modDefenseHorns = 8 and modAttackHorns = 4.
					resetModif(1,item);
				}
				break;
			case 4:
				if (item == 3)
				{
					removeItem(idToBuy);
				}
				else
				{
					removeItem(idToBuy);
					PlayerPrefs.SetInt("WingsSave", item);
					wings1.SetActive(true);
					wings2.SetActive(true);
					dataItem.wingsSave = true;

					wings1.GetComponent<MeshRenderer>().material = wingsMAT[item];
					wings2.GetComponent<MeshRenderer>().material = wingsMAT[item];

					// Speed pairs match the ones applied in Awake, so a bought wing behaves the
					// same after a reload.
					if (item == 0)
					{
						JoystickEvent.instance.changeSpeed(90f,12f,false);
					}
					else if (item == 1)
					{
						JoystickEvent.instance.changeSpeed(115f,14f,false);
					}
					else if (item == 2)
					{
						JoystickEvent.instance.changeSpeed(140f,16f,false);
					}
				}
				break;
			case 5:
				if (item == 35)
				{
					removeItem(idToBuy);
				}
				else
				{
					removeItem(idToBuy);
					PlayerPrefs.SetInt("TattooSave", item);
					tattoo.SetActive(true);
					dataItem.tattoosSave = true;
					tattoo.GetComponent<Renderer>().material.mainTexture = tatoosTXT[item];
				}
				break;
			case 6:
				// Clears all nine fist pairs and keys first, so only one fist pair is ever worn.
				removeFist();
				TextScale.instance.AudioUI(9);
				PlayerPrefs.SetInt("FistySaveList" + item, 1);
				// fistSave is indexed by item, so item must be inside that array as well as the
				// fisty lists.
				dataItem.fistSave[item] = true;
				TextScale.instance.dodajFiste(item);
				fisty[item].SetActive(true);
				Rfisty[item].SetActive(true);
				resetModif(0,item);
				break;
			case 7:
				removeItem(idToBuy);
				dataItem.fxSave = true;
				PlayerPrefs.SetInt("FxFisty" + item, 1);
				fxFist[item].SetActive(true);
				// Recomputes super modifiers for the chosen effect and republishes attack and
				// defense.
				changeSuerMod(item);
				break;
		}
	}
	/// <summary>
	/// Example: f = 0 gives 1.2. f = 1 gives 1.3, and f = 2 gives 2.6. The result then flows into
	/// resetAttackDefense.
	/// </summary>
	void changeSuerMod(int f){
		if (f == 0)
		{
			superModAttack = 1.2f;
			superModDefense = 1.2f;
		}
		else
		{
			superModAttack = f * 1.3f;
			superModDefense = f * 1.3f;
		}
		resetAttackDefense();
	}
	void changeModif(){
		// Finds every agentTarget in the scene on each call and asks it to re-read the modifiers.
		// The cost grows with the enemy count.
		agentTarget[] agents = FindObjectsOfType(typeof(agentTarget)) as agentTarget[];
		foreach (agentTarget enemy in agents)
		{
			enemy.changeMofifiers();
		}
	}
	/// <summary>
	/// Equips an already owned fist. It matches addItem case 6 except that fistSave and dodajFiste
	/// are not touched.
	/// </summary>
	public void useItem(int item,int idToBuy){
		switch(idToBuy) {
			case 6:   //fisty
				removeFist();
				TextScale.instance.AudioUI(9);
				PlayerPrefs.SetInt("FistySaveList" + item, 1);
				fisty[item].SetActive(true);
				Rfisty[item].SetActive(true);
				resetModif(0,item);
				break;

		}
	}
	/// <summary>
	/// itemType 0 is fists and 1 is horns. A negative idItem zeroes that slot. Example: fist 2
	/// gives attack (2+1)*2 = 6 and defense 3.
	/// </summary>
	void resetModif(int itemType,int idItem){
		switch (itemType)
		{
			case 0:
				if (idItem >= 0)
				{
					modAttackFist = (idItem + 1f) * 2f;
					modDefenseFist = idItem + 1f;
				}
				else
				{
					modAttackFist = 0f;
					modDefenseFist = 0f;
				}
				break;
			case 1:
				if (idItem >= 0)
				{
					modDefenseHorns = (idItem + 1f) * 4f;
					modAttackHorns = (idItem + 1f) * 2f;
				}
				else
				{
					modDefenseHorns = 0f;
					modAttackHorns = 0f;
				}
				break;
		}
		resetAttackDefense();
	}
	void resetAttackDefense(){
		// Example: fist 2, horn 1 and super 1.2 give attack (6+4)*1.2 + 1.2 = 13.2 and defense
		// (3+8)*1.2 + 1.2 = 14.4. With no items, both are 1.
		dataItem.modifAttack = ((modAttackFist + modAttackHorns) * superModAttack) + (1f * superModAttack);
		dataItem.modifDefense = ((modDefenseFist + modDefenseHorns) * superModDefense) + (1f * superModDefense);
		
		changeModif();
	}
	/// <summary>
	/// Clears one slot: hides its objects, deletes its keys and resets related flags or modifiers.
	/// Slots 2 (skin) and 6 (fists) have no case and are ignored here.
	/// </summary>
	public void removeItem(int value){

		switch (value) {
			case 0:
				for (int i = 0; i < 3; i++)
				{
					dataItem.hatsSave = false;
					hats[i].SetActive(false);
					PlayerPrefs.DeleteKey("HatsSaveList" + i);
				}
				break;
			case 1:
				dataItem.glassesSave = false;
				glasses.SetActive(false);
				PlayerPrefs.DeleteKey("GlassesSave");
				break;
			case 3:
				for (int i = 0; i < 4; i++)
				{
					dataItem.hornsSave = false;
					horns[i].SetActive(false);
					PlayerPrefs.DeleteKey("HornsSaveList" + i);
					// Each loop pass zeroes horn modifiers and republishes them to all agents. The
					// outcome is the same as one call.
					resetModif(1,-1);
				}
				break;
			case 4:
				dataItem.wingsSave = false;
				wings1.SetActive(false);
				wings2.SetActive(false);
				// Wings removed: movement falls back to these changeSpeed arguments, with the
				// third flag true unlike the wing cases.
				JoystickEvent.instance.changeSpeed(60f,10f,true);
				PlayerPrefs.DeleteKey("WingsSave");
				break;
			case 5:
				dataItem.tattoosSave = false;
				tattoo.SetActive(false);
				PlayerPrefs.DeleteKey("TattooSave");
				break;
			case 7:
				for (int i = 0; i < 1; i++)
				{
					dataItem.fxSave = false;
					fxFist[i].SetActive(false);
					PlayerPrefs.DeleteKey("FxFisty" + i);
				}
				// Effect removed: super modifiers return to neutral before republishing.
				superModAttack = 1f;
				superModDefense = 1f;
				resetAttackDefense();
				break;
		}
	}

	public void removeFist(){
		for (int i = 0; i < 9; i++)
		{
			fisty[i].SetActive(false);
			Rfisty[i].SetActive(false);
			PlayerPrefs.DeleteKey("FistySaveList" + i);
			// Called inside the loop, so agents are notified nine times; the end state is zero
			// fist bonus.
			resetModif(0,-1);
		}
	}
	/// <summary>
	/// Unequips a single fist pair by index and zeroes the fist bonus, leaving horn and effect
	/// bonuses in place.
	/// </summary>
	public void resetItems(int value){
		resetModif(0,-1);
		PlayerPrefs.DeleteKey("FistySaveList" + value);

		fisty[value].SetActive(false);
		Rfisty[value].SetActive(false);
	}

	// Use this for initialization
	void Start () {
		// warlock caches the scene check for On_JoystickMoveEnd. The other methods compare the
		// scene name on each call.
		if (SceneManager.GetActiveScene().name == "Gra1")
		{
			warlock = true;
		}
		skok = false;
		// model is found here, not in Awake, so the action methods depend on Start having run.
		model = transform.FindChild("Horse");
		zmianaKamery = false;
		zmianaArrow = false;
		if (SceneManager.GetActiveScene().name == "Gra1")
		{
			arrow.SetActive(false);
		}
	}
	void Fire(){
	}
	public void FireVelocityChangeAnimal(){
		// Sets an upward velocity directly, replacing any current vertical speed, and mirrors the
		// jump on JoystickEvent.
		model.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,15, 0.0f);
		JoystickEvent.instance.animalJump();
	}
	public void FireVelocity(){
		// Any eating or drinking sound is cut before the jump.
		SoundManager.instance.bite.Stop();
		SoundManager.instance.drink.Stop();

		// A jump is ignored while the jump clip is still active, which prevents repeated jumps in
		// the air.
		if(!model.GetComponent<Animation>()["horse_jump2"].enabled){
			if (SceneManager.GetActiveScene().name == "Gra1")
			{
				warlockRide.instance.jump();
			}
			model.GetComponent<Animation>().CrossFade("horse_jump2");
			model.GetComponent<Rigidbody>().velocity = new Vector3(0.0f,5, 0.0f);
			JoystickEvent.instance.animalJump();

			// The follow-up clip depends on whether galloping was active at the moment of the
			// jump: idle if not, otherwise galloping resumes.
			if(model.GetComponent<Animation>()["horse_galloping"].enabled == false){
				model.GetComponent<Animation>().CrossFadeQueued("horse_Idle", 0.4f);
				JoystickEvent.instance.animalIdleQueued();
			}else{
				model.GetComponent<Animation>().CrossFadeQueued("horse_galloping");
				JoystickEvent.instance.animalRunQue();
			}
			SoundManager.instance.jump.Play();
		}
	}
	public void Eat(){
		// Started by name, so the coroutine can also be stopped by the same string.
		StartCoroutine("jedzonko");
	}
	IEnumerator jedzonko(){

		// Delay before eating. The animation check happens after the wait, so two quick taps can
		// start only one meal.
		yield return new WaitForSeconds(0.5f);
		
		if(!model.GetComponent<Animation>()["horse_eating"].enabled){
			// The head collider is live only during the eating window and is switched off again
			// after half the clip.
			horseHead.GetComponent<BoxCollider>().enabled = true;
			model.GetComponent<Animation>().CrossFade("horse_eating");
			JoystickEvent.instance.animalEat();
			if (jedzenieTrig || kwiatekTrig)
			{
				SoundManager.instance.bite.Play();
			}
			if (picieTrig)
			{
				SoundManager.instance.drink.Play();
			}
			yield return new WaitForSeconds(model.GetComponent<Animation>()["horse_eating"].length/2);
			model.GetComponent<Animation>().CrossFadeQueued("horse_Idle");
			horseHead.GetComponent<BoxCollider>().enabled = false;
			JoystickEvent.instance.animalIdleQueued();
			// triggerFinger.instance.wylacz is held true for one second after the refill, then
			// cleared at the end.
			triggerFinger.instance.wylacz = true;
			// Each trigger flag applies its own effect, so several can fire from one meal when
			// more than one flag is set.
			if(grzybekTrig){
				JoystickEvent.instance.Death();
			}		
			if (picieTrig)
			{
				SlupekJedzenie.instance.FillUpWater();
			}
			if (jedzenieTrig)
			{
				SlupekJedzenie.instance.FillUpFlowersAll();
			}
			if (kwiatekTrig)
			{
				SlupekJedzenie.instance.FillUpFlowers();
			}
			yield return new WaitForSeconds(1f);
			triggerFinger.instance.wylacz = false;
		}
	}
	public void Attack(){
		SoundManager.instance.bite.Stop();
		SoundManager.instance.drink.Stop();
		// Stops eating sounds, then runs the attack after the same half-second delay used by the
		// other actions.
		StartCoroutine("RearAttack");
	}
	public void Rear(){
		SoundManager.instance.bite.Stop();
		SoundManager.instance.drink.Stop();
		StartCoroutine("RearJablon");
	}
	IEnumerator RearAttack(){
		yield return new WaitForSeconds(0.5f);
		// Blocked while either rear clip is active, so an attack cannot start during a rear or
		// another attack.
		if((!model.GetComponent<Animation>()["horse_rear_up"].enabled && !model.GetComponent<Animation>()["horse_rear_up 2"].enabled) ){
			if (JoystickEvent.instance.animalId == 0)
			{
				// Deactivating and then activating restarts the hit effect object even if it is
				// already active.
				hitFx.SetActive(false);
				hitFx.SetActive(true);
			}
			// The head collider hits only during the first half second of the attack.
			horseHead.GetComponent<BoxCollider>().enabled = true;
			SoundManager.instance.hit4.Play();
			if (JoystickEvent.instance.animalId == 3)
			{
				SoundManager.instance.goatAttack.Play();
			}
			model.GetComponent<Animation>().Play("horse_rear_up 2");
			JoystickEvent.instance.animalAttackBack();
			if (SceneManager.GetActiveScene().name == "Gra1")
			{
				warlockRide.instance.rearAttack();
			}
			yield return new WaitForSeconds(0.5f);
			horseHead.GetComponent<BoxCollider>().enabled = false;
			yield return new WaitForSeconds(model.GetComponent<Animation>()["horse_rear_up 2"].length);
			model.GetComponent<Animation>().CrossFade("horse_Idle");
			JoystickEvent.instance.animalIdle();
			// Called on every path here, not only in scene Gra1 as above, so warlockRide.instance
			// must exist wherever attacks run.
			warlockRide.instance.idleCross();
		}
	}
	IEnumerator RearJablon(){
		yield return new WaitForSeconds(0.5f);
		if(!model.GetComponent<Animation>()["horse_rear_up"].enabled){
			SoundManager.instance.rear.Play();
			model.GetComponent<Animation>().CrossFade("horse_rear_up");
			if (SceneManager.GetActiveScene().name == "Gra1")
			{
				warlockRide.instance.rear();
			}
			// Apple takes precedence over coconut when both flags are set. The drop happens at
			// half the rear clip.
			if (appleTrig)
			{
				TextScale.instance.offFinger(7);

				yield return new WaitForSeconds(model.GetComponent<Animation>()["horse_rear_up"].length/2);
				// triggerShoes.instance.wylacz is held true for one second around the drop.
				triggerShoes.instance.wylacz = true;
				SoundManager.instance.hitGround.Play();
				ObjectPool.instance.GetObjectForType("apple", true);
				yield return new WaitForSeconds(1f);
				triggerShoes.instance.wylacz = false;
			}
			else if (cocoTreeTrig)
			{
				TextScale.instance.offFinger(7);
				yield return new WaitForSeconds(model.GetComponent<Animation>()["horse_rear_up"].length/2);
				triggerShoes.instance.wylacz = true;
				SoundManager.instance.hitGround.Play();
				ObjectPool.instance.GetObjectForType("Coconut", true);
				yield return new WaitForSeconds(1f);
				triggerShoes.instance.wylacz = false;
				
			}
			else
			{
				// Without a tree, the full clip plays and idle is crossfaded. The tree branches
				// leave returning to idle to other code.
				yield return new WaitForSeconds(model.GetComponent<Animation>()["horse_rear_up"].length);
				model.GetComponent<Animation>().CrossFade("horse_Idle");
			}
		}
	}
	public void Kamera(){
		// Cycles 0 → 1 → 2 → 0. Mode 0 uses the first camera; modes 1 and 2 use the second camera
		// at two fixed local poses.
		if(nrCamera < 2){
			nrCamera = nrCamera + 1;
		}else{
			nrCamera = 0;
		}
		switch (nrCamera) {
			case 0:
				kamerka2.GetComponent<Camera>().enabled = false;
				kamerka.GetComponent<Camera>().enabled = true;
				// The depth changes with the mode: -2 when this camera is the active one, 1 when
				// it is disabled.
				kamerka.GetComponent<Camera>().depth = -2;
				zmianaKamery = false;
				break;
			case 1:
				kamerka2.GetComponent<Camera>().enabled = true;
				kamerka.GetComponent<Camera>().enabled = false;
				kamerka.GetComponent<Camera>().depth = 1;
				kamerka2.GetComponent<Camera>().transform.localPosition = new Vector3(3.02f, 1.67f, 4f);
				kamerka2.GetComponent<Camera>().transform.localEulerAngles = new Vector3(-7.3f, -130.8f, 0);
				zmianaKamery = true;
				break;
			case 2:
				kamerka2.GetComponent<Camera>().enabled = true;
				kamerka.GetComponent<Camera>().enabled = false;
				kamerka.GetComponent<Camera>().depth = 1;
				kamerka2.GetComponent<Camera>().transform.localPosition = new Vector3(0f, 7.53f, -4.8f);
				kamerka2.GetComponent<Camera>().transform.localEulerAngles = new Vector3(48.94f, 0f, 0);
				zmianaKamery = true;
				break;
		}
	}
	/// <summary>
	/// value 0 turns both cameras off. Any other value restores mode 0 and resets nrCamera so the
	/// next Kamera call moves to mode 1.
	/// </summary>
	public void kameraSkrzynia(int value){
		if (value == 0)
		{
			kamerka.GetComponent<Camera>().enabled = false;
			kamerka2.GetComponent<Camera>().enabled = false;
		}
		else
		{
			nrCamera = 0;
			kamerka2.GetComponent<Camera>().enabled = false;
			kamerka.GetComponent<Camera>().enabled = true;
			kamerka.GetComponent<Camera>().depth = -2;
			zmianaKamery = false;
		}
	}
	public void Muzyka(){
		// Toggles between stopped-and-muted and playing-and-unmuted, tracked by zmianaMuzyka.
		if(!zmianaMuzyka){
			SoundManager.instance.muzyka.Stop();
			SoundManager.instance.muzyka.mute = true;
			zmianaMuzyka = true;
		}else{
			SoundManager.instance.muzyka.Play();
			SoundManager.instance.muzyka.mute = false;
			zmianaMuzyka = false;
		}
	}
	public void Apple(){
		TextScale.instance.AudioUI (11);
		// The count is re-read from PlayerPrefs on each press. Nothing is consumed or refilled
		// when it is 0 or below.
		globalJablka = PlayerPrefs.GetInt ("globalJablka");
		if (globalJablka > 0) {
			strzalkiOdlicz.instance.ZabierzJablka ();
			SlupekJedzenie.instance.FillUpFlowersAll();
		}
	}
	public void Potek(){
		TextScale.instance.AudioUI (10);
		// Same pattern as Apple, but for the potion count and water refill.
		globalPotki = PlayerPrefs.GetInt ("globalPotki");
		if (globalPotki > 0) {
			strzalkiOdlicz.instance.ZabierzPotki ();
			SlupekJedzenie.instance.FillUpWater();
		}

	}
	public void Arrow(){
		globalStrzalki = PlayerPrefs.GetInt ("globalStrzalki");

		// An arrow can be used only once until DisableArrow clears zmianaArrow, and only when the
		// saved count is positive.
		if(!zmianaArrow){
			if (globalStrzalki > 0) {
				arrow.SetActive (true);
				strzalkiOdlicz.instance.ZabierzStrzalki();
				zmianaArrow = true;
			}	
		}
	}
	public void DisableArrow(){
		// Activation followed by deactivation leaves the arrow hidden whatever the flag says. The
		// flag is cleared only if an arrow was in use.
		arrow.SetActive(true);
		arrow.SetActive(false);
		if(zmianaArrow){
			arrow.SetActive(false);
			zmianaArrow = false;
		}
	}
	void OnDisable() {
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}

	/// <summary>
	/// Removing a handler that is not attached has no effect in C#, so the repeat after OnDisable
	/// is harmless.
	/// </summary>
	void OnDestroy() {
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}
	// Update is called once per frame
	void Update () {		
		// GetKey is true every frame while the key is held, so panelQuitOnOff(0) is called
		// repeatedly during a hold.
		if (Input.GetKey("escape"))
		{
			TextScale.instance.panelQuitOnOff(0);
		}
	}
	public void idleAllRestart(){
		// Short 0.1-second crossfade to idle, also mirrored on JoystickEvent.
		model.GetComponent<Animation>().CrossFade("horse_Idle", 0.1f);
		JoystickEvent.instance.animalIdle();
	}
	void On_JoystickMoveEnd(MovingJoystick move)
	{
		// All movement sounds are stopped and muted whenever the joystick is released, even if an
		// action clip keeps playing.
		SoundManager.instance.gallop.Stop();
		SoundManager.instance.gallop.mute = true;
		SoundManager.instance.walk.Stop();
		SoundManager.instance.walk.mute = true;
		SoundManager.instance.trot.Stop();
		SoundManager.instance.trot.mute = true;
		// Idle is forced only when no jump, rear, eating or death clip is running, so those
		// actions finish first.
		if (!model.GetComponent<Animation>()["horse_jump2"].enabled && !model.GetComponent<Animation>()["horse_rear_up"].enabled && !model.GetComponent<Animation>()["horse_eating"].enabled && !model.GetComponent<Animation>()["horse_death"].enabled)
		{
			model.GetComponent<Animation>().CrossFade("horse_Idle", 0.1f);
			JoystickEvent.instance.animalIdle();
			if (warlock)
			{
				warlockRide.instance.trotWalk();
			}
			
			int los = 0;
			// The integer Range excludes the upper bound, giving 0, 1 or 2: one chance in three to
			// sniff, two in three to look around.
			los = Random.Range(0, 3);
			if (los == 0)
			{
				model.GetComponent<Animation>().Blend("horse_sniff");
				JoystickEvent.instance.animalIdle();
				if (JoystickEvent.instance.animalId == 0)
				{
					SoundManager.instance.stop.Play();
				}
			}

			if (los == 1 || los == 2)
			{
				model.GetComponent<Animation>().Blend("horse_looking_around");
				JoystickEvent.instance.animalIdle();
			}
		}
	}
	void On_ButtonDown(string buttonName)
	{
		// Plain name checks. Names not listed here are ignored.
		if(buttonName == "Fire") {
			FireVelocity();
		}
		if(buttonName == "Eat") {
			Eat();
		}
		if(buttonName == "Rear") {
			Rear();
		}
		if(buttonName == "Kamera") {
			Kamera();
		}
		if(buttonName == "Arrow") {
			Arrow();
		}
		if(buttonName == "Muzyka") {
			Muzyka();
		}
		if(buttonName == "Jablko") {
			Apple();
		}
	}

}
