/*
 * Lets the warlock mount one of the player's animals when a collider tagged kopyto touches him,
 * and drives his riding animations from movement calls. It also runs a ride quest. While he rides,
 * odliczCzas adds speedTime to zegarBar once a second, and a full bar grants a key and experience.
 * Then odliczCzasOczekiwania counts a 400-second cooldown on nextBar, saved to PlayerPrefs under
 * oczekiwanieRide. questRideActive links the two: choosedRide reads it to pick between the quest
 * panel and the wait notice. Both coroutines restart themselves by name, so StopCoroutine with
 * that name ends the chain.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class warlockRide : MonoBehaviour {

	public static warlockRide instance;
	public GameObject questionRide, questPanelRide;
	public GameObject infoWait;
	GameObject horse;
	GameObject ridingIco;
	bool outHorse;
	bool questRideActive;
	public bool Riding;
	public Image zegarBar;
	public Image nextBar;
	public Image icoQuest;
	float speedTime;

	public GameObject podkowaUI;
	public GameObject starUI;
	public GameObject keyUI;

	public Button btnOut;

	int czasOczekiwaniaRide;

	void Awake() {
		instance = this;
		// Awake throws if no child named canvasRiding exists. The riding icon stays hidden until a
		// kopyto trigger shows it.
		ridingIco = transform.FindChild ("canvasRiding").gameObject;
		ridingIco.SetActive (false);
		nextRide.text = chooseLanguage.chooseLang [12];
	}

	// quest ride
	int lpApples;
	int lpApplesBag, lpCocosBag, lpPumpkinsBag;
	int lpQuest;
	public Text lpApplesText;
	public Text lpApplesBagText, lpCocosBagText, lpPumpkinsBagText;
	public Text textQuest;
	public Text nextRide;
	public Sprite[] questSprite;
	public Transform[] animals;
	public int idAnimal;
	string textQuestCoco, textQuestPumpkin, textQuestApples;
	string nextRideTxt;
	int nrLanguage;

	void Start()
	{
		podkowaUI.SetActive (false);
		keyUI.SetActive (false);
		starUI.SetActive (false);

		Riding = false;
		questionRide.SetActive (false);
		horse = GameObject.Find ("model/Horse");
		btnOut.interactable = false;
		// With no saved cooldown the ride quest is open at once.
		if (!PlayerPrefs.HasKey ("oczekiwanieRide")) {
			czasOczekiwaniaRide = 400;
			nextBar.fillAmount = 0f;
			questRideActive = true;
		} else {
			questRideActive = true;
			czasOczekiwaniaRide = PlayerPrefs.GetInt ("oczekiwanieRide");
			nextBar.fillAmount = 0f;

			if (czasOczekiwaniaRide > 0) {
				questRideActive = false;
				// Remaining seconds map onto the bar, so a saved 200 gives 0.5. A saved 0 leaves
				// the quest open.
				nextBar.fillAmount = czasOczekiwaniaRide / 400f;
				StartCoroutine ("odliczCzasOczekiwania");
			}
		}

		if (!PlayerPrefs.HasKey ("lpQuestNext")) {
			lpQuest = 0;

		} else {
			lpQuest = PlayerPrefs.GetInt ("lpQuestNext");

		}

		idAnimal = JoystickEvent.instance.animalId;
	

	}

	void OnTriggerEnter(Collider other)
	{
		// outHorse is set on dismount or death, so the icon stays hidden until the kopyto collider
		// leaves and enters again.
		if (other.tag == "kopyto" && !outHorse) {
			ridingIco.SetActive (true);
		}
	}

	public void choosedRide()
	{
		ridingIco.SetActive (false);
		questionRide.SetActive (true);
		// When questRideActive is false the cooldown is running, so the wait notice replaces the
		// quest panel.
		if (!questRideActive) {
			questPanelRide.SetActive (false);
			infoWait.SetActive (true);
		} else {
			questPanelRide.SetActive (true);
			infoWait.SetActive (false);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.tag == "kopyto") {
			ridingIco.SetActive (false);
			questionRide.SetActive (false);
			outHorse = false;
		}
	}

	public void btnNo() {
		TextScale.instance.AudioUI (0);
		questionRide.SetActive (false);

	}

	public void btnYes() {
		TextScale.instance.AudioUI (0);
		idAnimal = JoystickEvent.instance.animalId;
		Riding = true;
		dataItem.warlockRide = true;
		btnOut.interactable = true;
		// He is first zeroed under the horse and then reparented. Setting parent keeps the world
		// pose, so the offset set under the horse carries over. Animal 0 stays under the horse,
		// and animals needs entries up to index 3.
		transform.parent = horse.transform;
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		switch (JoystickEvent.instance.animalId) {
		case 1:
			transform.localPosition = new Vector3 (0, 0.626f, 0f);
			transform.parent = animals [1];
			break;
		case 2:
			transform.parent = animals [2];
			break;
		case 3:
			transform.localPosition = new Vector3 (0, -0.67f, 0f);
			transform.parent = animals [3];
			break;
		}
		GetComponent<Animation> ().Play ("H_Warlock_Idle2");
		// With the collider off, no trigger fires while he is mounted. Dismounting and death turn
		// it back on.
		gameObject.GetComponent<Collider> ().enabled = false;
		questionRide.SetActive (false);
		// The clock ticks every second but adds nothing until gallop or trotWalk sets a speed.
		speedTime = 0;
		StartCoroutine ("odliczCzas");

	}

	/// <summary>
	/// Same mounting steps as btnYes but without setting dataItem.warlockRide; the timer coroutine
	/// runs on while the ride is open.
	/// </summary>
	public void continueRide() {
		idAnimal = JoystickEvent.instance.animalId;
		Riding = true;
		btnOut.interactable = true;
		transform.parent = horse.transform;
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		switch (JoystickEvent.instance.animalId) {
		case 1:
			transform.localPosition = new Vector3 (0, 0.626f, 0f);
			transform.parent = animals [1];
			break;
		case 2:
			transform.parent = animals [2];
			break;
		case 3:
			transform.localPosition = new Vector3 (0, -0.67f, 0f);
			transform.parent = animals [3];
			break;
		}
		GetComponent<Animation> ().Play ("H_Warlock_Idle2");
		gameObject.GetComponent<Collider> ().enabled = false;
		questionRide.SetActive (false);
		ridingIco.SetActive (false);
		speedTime = 0;
		// Hiding the animal he sat on, or his death, stopped the clock; it is stopped first all
		// the same, so it runs once.
		if (questRideActive) {
			StopCoroutine ("odliczCzas");
			StartCoroutine ("odliczCzas");
		}

	}

	public void gallop() {
		if (Riding) {
			GetComponent<Animation> ().CrossFade ("H_Warlock_Riding_Galloping_Horse2");
			// At 0.004 per second, galloping fills zegarBar in 250 seconds. Trotting at 0.001
			// would take 1000.
			speedTime = 0.004f;
		}
	}

	public void trotWalk() {
		if (Riding) {
			GetComponent<Animation> ().CrossFade ("H_Warlock_Idle2");
			speedTime = 0.001f;
		}
	}

	public void jump() {
		if (Riding) {
		// Only animal 0 gets the jump pose; for the others he just eases back to idle.
		if (idAnimal == 0) {
				GetComponent<Animation> ().Play ("H_Warlock_Jump");
			}
			GetComponent<Animation> ().CrossFadeQueued ("H_Warlock_Idle2");
		}
	}

	public void rear() {
		if (Riding) {
			GetComponent<Animation> ().CrossFade ("H_Warlock_Rear");
			GetComponent<Animation> ().CrossFadeQueued ("H_Warlock_Idle2");
		}
	}
		
	public void rearAttack() {
		if (Riding) {
			// Animals 1 and 3 have no case here, so nothing plays for them.
			switch (idAnimal) {
			case 0:
				GetComponent<Animation> ().Play ("H_Warlock_Attack");
				break;
			case 2:
				GetComponent<Animation> ().Play ("H_Warlock_Attack");
				break;
			}
				
		}
	}

	public void idleCross() {
		if (Riding) {
			GetComponent<Animation> ().CrossFade ("H_Warlock_Idle2");
		}
	}

	public void deathWarlock() {
		if (Riding) {
			// The clock stops with the horse; continueRide starts it again.
			StopCoroutine ("odliczCzas");
			outHorse = true;
			gameObject.GetComponent<Collider> ().enabled = true;
			btnOut.interactable = false;
			idAnimal = JoystickEvent.instance.animalId;
			// He is parented to the current animal's transform and plays the death pose chosen for
			// that animal.
			switch (idAnimal) {
			case 0:
				transform.parent = animals [0];
				GetComponent<Animation> ().CrossFade ("H_Warlock_death_with_Horse");
				break;
			case 1:
				transform.parent = animals [1];
				GetComponent<Animation> ().CrossFade ("H_Warlock_death_with_HorseRight");
				break;
			case 2:
				transform.parent = animals [2];
				GetComponent<Animation> ().CrossFade ("H_Warlock_death_with_HorseRight");
				break;
			case 3:
				transform.parent = animals [3];
				GetComponent<Animation> ().CrossFade ("H_Warlock_death_with_Horse");
				break;
			}

		}
	}

	IEnumerator odliczCzas()
	{
		zegarBar.fillAmount += speedTime;
		if (zegarBar.fillAmount < 1) {
			yield return new WaitForSeconds (1f);
			// Restarting by name instead of looping lets StopCoroutine("odliczCzas") end the chain
			// between ticks.
			StartCoroutine ("odliczCzas");
		} 
		else {
			switch(JoystickEvent.instance.animalId) {
				case 0:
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
			PlayerPrefs.SetInt ("lpQuestNext", lpQuest);
			// The reward is a key and experience. Then nextBar is set full, the quest closes and
			// the 400-second cooldown begins.
			keyUI.SetActive (true);
			TextScale.instance.DodanieKeys (1);
			SlupekJedzenie.instance.expUp (1.2f);
			nextBar.fillAmount = 1f;
			zegarBar.fillAmount = 0;
			questRideActive = false;
			czasOczekiwaniaRide = 400;

			StartCoroutine ("odliczCzasOczekiwania");
		}
	}

	public void btnOutHorse()
	{
		outHorse = true;
		dataItem.warlockRide = false;
		GetComponent<Animation> ().CrossFade ("H_Warlock_Dismounting");
		Riding = false;
		gameObject.GetComponent<Collider> ().enabled = true;
		GetComponent<Animation> ().CrossFadeQueued ("Warlock_Standing_Free2");
		btnOut.interactable = false;
		// zegarBar keeps its fill, so quest progress carries over to the next mount within the
		// session.
		StopCoroutine ("odliczCzas");
		StartCoroutine ("zeskok");
	}

	IEnumerator zeskok()
	{
		// Each case waits out the dismount animation, 0.7 seconds for animal 3, then moves him to
		// the horse object's origin and detaches him there in world space. Ids outside 0 to 3
		// leave him where he is.
		switch (JoystickEvent.instance.animalId) {
			case 0:
				yield return new WaitForSeconds (0.9f);
				transform.parent = horse.transform;
				transform.localPosition = Vector3.zero;
				transform.parent = null;
				break;
			case 1:
				yield return new WaitForSeconds (0.9f);
				transform.parent = horse.transform;
				transform.localPosition = Vector3.zero;
				transform.parent = null;
				break;
			case 2:
				yield return new WaitForSeconds (0.9f);
				transform.parent = horse.transform;
				transform.localPosition = Vector3.zero;
				transform.parent = null;
				break;
			case 3:
				yield return new WaitForSeconds (0.7f);
				transform.parent = horse.transform;
				transform.localPosition = Vector3.zero;
				transform.parent = null;
				break;
		}
	}

	IEnumerator odliczCzasOczekiwania()
	{
		yield return new WaitForSeconds (1f);
		czasOczekiwaniaRide--;
		// Counting down from 400 takes 401 ticks. At 0 the bar has dropped 400 × 0.0025 to empty,
		// and the next tick reaches -1, reopens the quest and saves 0.
		if (czasOczekiwaniaRide < 0) {
			questRideActive = true;
			PlayerPrefs.SetInt ("oczekiwanieRide", 0);
			nextBar.fillAmount = 0f;
		} else {
			nextBar.fillAmount -= 0.0025f;
			// Saving every second lets Start resume the wait after a restart.
			PlayerPrefs.SetInt ("oczekiwanieRide", czasOczekiwaniaRide);
			StartCoroutine ("odliczCzasOczekiwania");
		}
	}
}
