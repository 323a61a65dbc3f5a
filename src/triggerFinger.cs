/*
 * Player-side trigger that reacts to whatever it touches, matching either its tag or a substring
 * of its name. Fruit pickups (apples, cocos, pumpkins) go through a bag-space check, are returned
 * to ObjectPool and are counted through TextScale. Water, food, flower and mushroom zones set
 * flags on ETPlayer while they are touched, and enemies get their NavMeshAgent switched on and
 * started. Name matches toggle the seller panels, the dungeon rune icon and the labirynt state,
 * and OnTriggerExit undoes each of these on leaving. The three equipment labels cached in Start
 * are refreshed after each pickup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class triggerFinger : MonoBehaviour
{

	public static triggerFinger instance;
	Text lpApplesText;
	Text lpCocosText;
	Text lpPumpkinsText;
	int lpApples;
	int lpPumpkins;
	int lpCocos;
	/// <summary>
	/// Public flag read in OnTriggerStay; while it is true, a touched flower or food object is
	/// switched off.
	/// </summary>
	public bool wylacz;

	void Start ()
	{
		instance = this;
		lpApplesText = GameObject.Find ("Canvas/equip/equipPodklad/lpApples").GetComponent<Text>();
		lpCocosText = GameObject.Find ("Canvas/equip/equipPodklad/lpCocos").GetComponent<Text>();
		lpPumpkinsText = GameObject.Find ("Canvas/equip/equipPodklad/lpPumpkins").GetComponent<Text>();


		// TextScale.instance must already be set when this runs, and the labels show TextScale's
		// counts as they are at that moment.
		lpApples = TextScale.instance.lpApples;
		lpPumpkins = TextScale.instance.lpPumpkin;
		lpCocos = TextScale.instance.lpCoco;

		lpApplesText.text = ""+lpApples;
		lpPumpkinsText.text = ""+lpPumpkins;
		lpCocosText.text = ""+lpCocos;


	}

	public void soundsHappy()
	{
		// Picks the happy sound by animalId 0 to 3; any other id plays nothing.
		if (JoystickEvent.instance.animalId == 0) {
			SoundManager.instance.questElem.Play ();
		} else if (JoystickEvent.instance.animalId == 1) {
			SoundManager.instance.eleHappy.Play ();
		} else if (JoystickEvent.instance.animalId == 2) {
			SoundManager.instance.cowHappy.Play ();
		} else if (JoystickEvent.instance.animalId == 3) {
			SoundManager.instance.goatHappy.Play ();
		}
	}
	void OnTriggerEnter(Collider other)
	{
		//Apples
			if (other.gameObject.tag == "appleTrig")
			{
				// ResetBag runs on every touch, before the check and whether or not the pickup
				// succeeds.
				bagEquipOK.instance.ResetBag ();
				// The pickup is refused only when the bag is full (idAllItemsBag equals
				// nrSlotsInBag) and the apple's dataItem flag is false; with the flag set, it goes
				// ahead even on a full bag. The coco and pumpkin branches repeat this with their
				// own flags.
				if(!dataItem.appleSave && (dataItem.idAllItemsBag == dataItem.nrSlotsInBag))
				{ 
					TextScale.instance.infoNoPlaceOnOff(1,false);
				}else
				{
					soundsHappy ();
					// The trigger sits on a child, so the parent is pooled and hidden. The label
					// then reads the new total back from TextScale rather than from the local
					// field.
					ObjectPool.instance.PoolObject(other.transform.parent.gameObject);
					other.transform.parent.gameObject.SetActive(false);
					TextScale.instance.DodanieApples(1);
					lpApplesText.text = ""+TextScale.instance.lpApples;
				}
			}
		//Cocos
			else if (other.gameObject.tag == "cocoTrig")
			{
				bagEquipOK.instance.ResetBag ();
				if(!dataItem.koskosySave && (dataItem.idAllItemsBag == dataItem.nrSlotsInBag))
				{
					TextScale.instance.infoNoPlaceOnOff(1,false);
				}else
				{
					soundsHappy ();
					ObjectPool.instance.PoolObject(other.transform.parent.gameObject);
					other.transform.parent.gameObject.SetActive(false);
					TextScale.instance.DodanieCoco(1);
					lpCocosText.text = "" + TextScale.instance.lpCoco;
				}
			}
		//Pumpkins
			else if (other.gameObject.tag == "pumpkinTrig")
			{
				bagEquipOK.instance.ResetBag ();
				if(!dataItem.dynieSave && (dataItem.idAllItemsBag == dataItem.nrSlotsInBag))
				{	
					TextScale.instance.infoNoPlaceOnOff(1,false);
				}else
				{
					soundsHappy ();
					ObjectPool.instance.PoolObject(other.transform.parent.gameObject);
					other.transform.parent.gameObject.SetActive(false);
					TextScale.instance.DodaniePumpkins(1);
					lpPumpkinsText.text = "" + TextScale.instance.lpPumpkin;
				}
			}
		//Water
			if (other.gameObject.tag == "picie")
			{
				// Both water tags set the same flag; OnTriggerStay keeps setting it and
				// OnTriggerExit clears it.
				ETPlayer.instance.picieTrig = true;
			}
			if (other.gameObject.tag == "picieNoPlusk")
			{
				ETPlayer.instance.picieTrig = true;
			}
		//Food
			if (other.gameObject.tag == "jedzonko")
			{
			print ("jedzonko jest");
				ETPlayer.instance.jedzenieTrig = true;
				// Yellow marks the object as in reach, and OnTriggerExit sets it back to white.
				other.GetComponent<Renderer>().material.color = Color.yellow;
			}
		//Flowers
			if (other.gameObject.tag == "kwiatek")
			{
				ETPlayer.instance.kwiatekTrig = true;
				other.GetComponent<Renderer>().material.color = Color.yellow;
			}
		//Mushrooms
			if (other.gameObject.tag == "grzybek")
			{
				ETPlayer.instance.grzybekTrig = true;
				other.GetComponent<Renderer>().material.color = Color.yellow;
			}
		//Bag Equipment item
			if (other.gameObject.tag == "bag")
			{
				if (!dataItem.tipSave[1]) {TextScale.instance.changeFingerPos(1);}
				SoundManager.instance.getBag.Play ();
				TextScale.instance.openBagIcoOn();
				// Unlike fruit, the bag's trigger object itself is pooled, since
				// other.transform.transform is just other.transform.
				ObjectPool.instance.PoolObject(other.transform.transform.gameObject);
				other.transform.transform.gameObject.SetActive(false);
			}
		//Enemy
			if (other.gameObject.tag == "enemy")
			{
				// The enemy's agent, body and agentTarget sit on a parent and are found with
				// GetComponentInParent. Leaving only clears radar and stops the agent.
				other.gameObject.GetComponentInParent<UnityEngine.NavMeshAgent> ().enabled = true;
				other.gameObject.GetComponentInParent<Rigidbody>().isKinematic = false;
					other.gameObject.GetComponentInParent<agentTarget> ().radar = true;
					other.gameObject.GetComponentInParent<agentTarget>().startAgent();
				if (!dataItem.tipSave[8]) {TextScale.instance.changeFingerPos (8);}

			}
		//Dungeons access labirynt
		if (other.gameObject.tag == "labirynt")
		{
			SlupekJedzenie.instance.LabiryntOnOff (1);
		}
			//animalChange
			if (other.gameObject.tag == "animalChange")
			{
				// While warlockRide is set, the change is refused. Otherwise animalId is taken
				// from dataItem.idAnimal before the effects and animation run, and 5 exp is
				// awarded.
				if(dataItem.warlockRide)
				{TextScale.instance.notForRiderDungeon();}else
				{
					JoystickEvent.instance.animalId = dataItem.idAnimal;
					other.GetComponent<changeFX>().activeFx();
					DzienNoc.instance.animalStart ();	
					JoystickEvent.instance.animalChangeAnimation ();
					SlupekJedzenie.instance.expUp (5);
				}
			}
			// These are independent, case-sensitive substring tests, so a name containing several
			// keywords, or a longer word containing mag, opens every matching panel. The index
			// passed is 0 for Farmer, 1 for mlynarz, 2 for barber, 3 for mag and 4 for quest.
			if(other.gameObject.name.Contains ("Dungeon"))
			{
				dungeonControler.instance.IcoAvtiveRune (true);
			}
			if(other.gameObject.name.Contains ("mlynarz"))
			{
			TextScale.instance.canvasSellerOn (1, true);
			}
			if(other.gameObject.name.Contains ("Farmer"))
			{ 
				TextScale.instance.canvasSellerOn (0, true);
			}
			if(other.gameObject.name.Contains ("barber"))
			{ 
				TextScale.instance.canvasSellerOn (2, true);
			}
			if(other.gameObject.name.Contains ("mag"))
			{ 
				TextScale.instance.canvasSellerOn (3, true);
			}
			if(other.gameObject.name.Contains ("quest"))
			{ 
				TextScale.instance.canvasSellerOn (4, true);
			}

	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "picie")
		{
			ETPlayer.instance.picieTrig = false;
		}
		if (other.gameObject.tag == "picieNoPlusk")
		{
			ETPlayer.instance.picieTrig = false;
		
		}
		if (other.gameObject.tag == "jedzonko")
		{
			ETPlayer.instance.jedzenieTrig = false;
			other.GetComponent<Renderer>().material.color = Color.white;
		}
		if (other.gameObject.tag == "kwiatek")
		{ 
			ETPlayer.instance.kwiatekTrig = false;
			other.GetComponent<Renderer>().material.color = Color.white;
		}
		if (other.name == "triggerHorsin")
		{
			print ("wyjśćie");
			SlupekJedzenie.instance.icoWolfDisabled ();
		}
		if (other.gameObject.tag == "grzybek")
		{
			ETPlayer.instance.grzybekTrig = false;
			other.GetComponent<Renderer>().material.color = Color.white;
		}
		if (other.gameObject.tag == "enemy")
		{ 
			other.gameObject.GetComponentInParent<agentTarget> ().radar = false; 
			other.gameObject.GetComponentInParent<agentTarget> ().stopAgent ();
		}
		if (other.gameObject.tag  == "labirynt")
		{
			SlupekJedzenie.instance.LabiryntOnOff (0);
		}
		if(other.gameObject.name.Contains ("Dungeon"))
		{ 
			dungeonControler.instance.IcoAvtiveRune (false);
		}
		if(other.gameObject.name.Contains ("mlynarz"))
		{ 
			TextScale.instance.canvasSellerOn (1, false);		
		}
		if(other.gameObject.name.Contains ("Farmer"))
		{ 
			TextScale.instance.canvasSellerOn (0, false);		
		}
		if(other.gameObject.name.Contains ("barber"))
		{ 
			TextScale.instance.canvasSellerOn (2, false);					
		}
		if(other.gameObject.name.Contains ("mag"))
		{ 
			TextScale.instance.canvasSellerOn (3, false);		
		}
		if(other.gameObject.name.Contains ("quest"))
		{ 
			TextScale.instance.canvasSellerOn (4, false);		
		}

	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "picie")
		{
			ETPlayer.instance.picieTrig = true;
		}
		if (other.gameObject.tag == "picieNoPlusk")
		{
			ETPlayer.instance.picieTrig = true;
		}
		if (other.gameObject.tag == "kwiatek" || other.gameObject.tag == "jedzonko")
		{
			// For both tags this clears kwiatekTrig and calls offKwiatek, so every such object
			// needs a jedzenie component.
			if (wylacz)
			{
				ETPlayer.instance.kwiatekTrig = false;
				other.GetComponent<Renderer>().material.color = Color.white;
				other.gameObject.GetComponent<jedzenie>().offKwiatek();
			}
		}
	}

	/// <summary>
	/// Reloads the three counts from PlayerPrefs into the fields only; the labels are not refreshed
	/// here.
	/// </summary>
	public void checkBag()
	{
		lpApples = PlayerPrefs.GetInt ("lpApplesBag");
		lpPumpkins = PlayerPrefs.GetInt ("lpPumpkinssBag");
		lpCocos = PlayerPrefs.GetInt ("lpCocosBag");
	}

}
