/*
 * Builds and runs the bag screen. ResetBag reads item counts from TextScale for each smithShop
 * weapon and each Various entry. It fills one itemsAllGO slot per item with a positive count and
 * records a dataItem at the same index in dataAllItems. openUsePanel takes such an index, stores
 * it in idvalue and shows the options; removeItem, useItem and tradeItem then open confirm panels,
 * and yesRemove, yesUse and yesTrade apply the action through TextScale or ETPlayer. Remove and
 * trade finish by rebuilding the bag.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class bagEquipOK : MonoBehaviour {

	/// <summary>
	/// Set in Awake; the most recently awakened instance wins.
	/// </summary>
	public static bagEquipOK instance;	

	/// <summary>
	/// After ResetBag, the index of the last filled slot, or -1 when the bag is empty; trueItems
	/// ends with the same value.
	/// </summary>
	int idAllItems;
	int trueItems;

	/// <summary>
	/// Slots in display order. ResetBag needs at least as many slots as there are items with a
	/// positive count, and each slot needs children named ImageItem and Text.
	/// </summary>
	public GameObject[] itemsAllGO;

	[Header("Lista Broni")]
	public List<dataItem> listFist = new List<dataItem>();	

	/// <summary>
	/// Non-weapon items set in the inspector; ResetBag overwrites each nrOf from
	/// TextScale.nrOfItems at the same index, so nrOfItems must be at least as long.
	/// </summary>
	[Header("Lista Various")]
	public List<itemsShop> Various = new List<itemsShop>();	

	[System.Serializable]
	public class itemsShop{
		public string nameItem;
		public int priceAll;
		public int id;
		public Sprite imageItem;
		public int nrOf;
		public int idAll;
	}

	/// <summary>
	/// Every shown item, weapons first and then Various, stored at the same index as its slot in
	/// itemsAllGO, so idvalue indexes both.
	/// </summary>
	[Header("Lista All Items")]
	public List<dataItem> dataAllItems = new List<dataItem>();

	/// <summary>
	/// One count per smithShop entry, zeros included, so its index follows smithShop rather than
	/// the slots.
	/// </summary>
	public List<int> lpFistList = new List<int>();

	/// <summary>
	/// Index of the selected item, set by openUsePanel and read by every action.
	/// </summary>
	int idvalue;
	int idTrade;
	/// <summary>
	/// Quantity picked for trade: reset to 0 on open and kept within 0..nrOf by the count buttons.
	/// </summary>
	int nrEndTrade;

	bool checkItem;
	/// <summary>
	/// False until the first ResetBag call, which only sets it; later calls and OnEnable do the
	/// rebuild.
	/// </summary>
	bool startBag;

	GameObject removePanel;
	GameObject itemImageRemove;
	GameObject tradePanel;
	GameObject itemImageTrade;
	GameObject itemsBagPanel;
	GameObject optionsUse;

	GameObject usePanel;
	GameObject itemImageUse;
	GameObject imageTrading;
	GameObject yesTradeGO;

	GameObject nrInfo;

	GameObject use;
	GameObject trade;

	GameObject itemImageFist;
	GameObject itemImagePot;

	GameObject modifiersGO;
	GameObject attackModTxt;
	GameObject defenseModTxt;

	/// <summary>
	/// idSeller is copied from shopControl on open and selects the price divisors; priceTrade is
	/// computed by tradeItem and paid out by yesTrade.
	/// </summary>
	int idSeller;
	int priceTrade;

	public List<Sprite> toTradeImage = new List<Sprite>();

	/// <summary>
	/// trade50 lets the count buttons step by 50 for items priced per batch of 50.
	/// </summary>
	bool trade50;
	bool canTrading;

	float modAttack;
	float modDefense;

	void Awake () {

		instance = this;

	}
	/// <summary>
	/// GameObject.Find only returns active objects, so these paths must match the scene and the
	/// panels must start active; the last steps hide them.
	/// </summary>
	void  Start (){

		itemsBagPanel = GameObject.Find ("itemsPanelBag");

		removePanel = GameObject.Find ("itemsPanelBag/back/Remove");
		tradePanel = GameObject.Find ("itemsPanelBag/back/Trade");
		usePanel = GameObject.Find ("itemsPanelBag/back/Use");

		yesTradeGO = GameObject.Find ("itemsPanelBag/back/Trade/yesTrade");

		itemImageRemove = GameObject.Find ("itemsPanelBag/back/Remove/itemIM");
		itemImageTrade = GameObject.Find ("itemsPanelBag/back/Trade/itemIM");

		imageTrading = GameObject.Find ("itemsPanelBag/back/Trade/itemIMTrading");

		nrInfo = GameObject.Find ("itemsPanelBag/back/Trade/nrinfo");

		itemImageUse = GameObject.Find ("itemsPanelBag/back/Use/itemIM");

		itemImageFist = itemImageUse.transform.FindChild ("useImageFist").gameObject;
		itemImagePot = itemImageUse.transform.FindChild ("UseImagePot").gameObject;

		optionsUse = GameObject.Find ("itemsPanelBag/back/optionsUse");

		use = optionsUse.transform.FindChild ("use").gameObject;
		trade = optionsUse.transform.FindChild ("trading").gameObject;

		modifiersGO = itemImageFist.transform.FindChild ("modifiers").gameObject;

		attackModTxt = modifiersGO.transform.FindChild ("attackModTXT").gameObject;
		defenseModTxt = modifiersGO.transform.FindChild ("defenseModTXT").gameObject;

		removePanel.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[8];
		tradePanel.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[9];
		usePanel.GetComponentInChildren<Text>().text = chooseLanguage.chooseLang[10];

		itemsBagPanel.SetActive (false);

		nrInfo.SetActive (false);

	}

	/// <summary>
	/// Re-enabling rebuilds the bag, so counts changed while it was hidden show up.
	/// </summary>
	void OnEnable(){

		if (startBag) {
			ResetBag ();
		} 

	}

	/// <summary>
	/// Rebuilds from scratch each time: clears the lists, reloads counts via loadVarious, hides
	/// every slot, then refills the slots in order.
	/// </summary>
	public void ResetBag(){

		if (startBag) {


		trueItems = -1;

		lpFistList.Clear ();
		listFist.Clear ();

		dataAllItems.Clear ();

		TextScale.instance.loadVarious ();

		for (int z = 0; z < itemsAllGO.Length; z++) {
			itemsAllGO [z].SetActive (false);
		}

		idAllItems = -1;

		for (int i = 0; i < shopControl.instance.smithShop.Count; i++) {

			lpFistList.Add (TextScale.instance.fisty[i]);

			// Only positive counts take a slot; e.g. fisty {2,0,1} fills slots 0 and 1 with
			// smithShop items 0 and 2.
			if (lpFistList [i] > 0) {
				checkItem = true;
				trueItems++;

				foreach (Transform child in itemsAllGO[trueItems].transform) {			

					if (child.name == "ImageItem") {
						child.GetComponent<Image> ().sprite = shopControl.instance.smithShop [i].imageItem;
					}

					if (child.name == "Text") {
						child.GetComponent<Text> ().text = "" + lpFistList [i];
					}

				}
			} else {
				checkItem = false;
			}

			if (checkItem) {
				dataItem item1 = new dataItem ();
				// idAllItems is passed before it is incremented.
				item1.itemShop2 (itemsAllGO [trueItems], shopControl.instance.smithShop [i].id, shopControl.instance.smithShop [i].imageItem, checkItem, shopControl.instance.smithShop [i].priceAll, lpFistList [i], idAllItems);

				dataAllItems.Add (item1);
				listFist.Add (item1);

				idAllItems++;

			}
		}


		// Various items take the slots after the weapons and go only into dataAllItems.
		for (int i = 0; i < Various.Count; i++) {

			dataItem item1 = new dataItem ();

			Various [i].nrOf = TextScale.instance.nrOfItems [i];

			if (Various [i].nrOf > 0) {
				checkItem = true;
				trueItems++;

				foreach (Transform child in itemsAllGO[trueItems].transform) {			

					if (child.name == "ImageItem") {
						child.GetComponent<Image> ().sprite = Various [i].imageItem;
					}

					if (child.name == "Text") {
						child.GetComponent<Text> ().text = "" + Various [i].nrOf;
					}

				}
			} else {
				checkItem = false;
			}

			if (checkItem) {
				item1.itemShop2 (itemsAllGO [trueItems], Various [i].id, Various [i].imageItem, checkItem, Various [i].priceAll, Various [i].nrOf, idAllItems);

				dataAllItems.Add (item1);		

				idAllItems++;

			}
		}

		// Published for yesTrade's bag-full check against dataItem.nrSlotsInBag.
		dataItem.idAllItemsBag = idAllItems;

		// Shows tip 0 once the bag has an item and tipSave[0] is not yet set.
		if (idAllItems >= 0 && !dataItem.tipSave [0]) {		

			TextScale.instance.changeFingerPos (0);

		}
		}

		startBag = true;
	}

	/// <summary>
	/// Restores joystick control, clears trading and deactivates this object, so the next
	/// activation rebuilds through OnEnable.
	/// </summary>
	public void quitEquip(){

		TextScale.instance.AudioUI (0);

		JoystickEvent.instance.sterowanieONoff (true);		

		dataItem.canTrading = false;

		if (idAllItems >= 0) {

			TextScale.instance.offFinger (0);

		}

		gameObject.SetActive (false);

	}

	public void closePanel(){

		TextScale.instance.AudioUI (0);		

		TextScale.instance.offFingerNoSave ();

		usePanel.SetActive (false);
		tradePanel.SetActive (false);
		removePanel.SetActive (false);

		itemsBagPanel.SetActive (false);

	}

	/// <summary>
	/// Sprite names containing Fist are removed as weapons by shop id; all others go through
	/// checkRemoveItem.
	/// </summary>
	public void yesRemove(){

		TextScale.instance.AudioUI (0);

		if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {

			TextScale.instance.ususFiste (dataAllItems [idvalue].idItemShop);			
			print ("fista remove" + dataAllItems [idvalue].idItemShop);

		} else {

			TextScale.instance.checkRemoveItem (dataAllItems [idvalue].idItemShop);
			print ("other remove" + dataAllItems [idvalue].idItemShop);

		}

		itemsAllGO [idvalue].SetActive (false);

		closePanel ();

		// Rebuilding can move items to other slots, so openUsePanel must set idvalue again before
		// the next action.
		ResetBag ();

	}
	/// <summary>
	/// Fist is tested first, then names containing low (type 0) or high (type 1); any other name
	/// only closes the panel. The bag is not rebuilt here.
	/// </summary>
	public void yesUse(){

		TextScale.instance.AudioUI (0);

		if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
			
			TextScale.instance.offFinger (5);
			
			ETPlayer.instance.useItem (dataAllItems [idvalue].idItemShop,6);		

			print ("fista use" + dataAllItems [idvalue].idItemShop);

		} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("low")) {
			
			TextScale.instance.offFinger (6);
			
			TextScale.instance.usePotinBag (dataAllItems [idvalue].nrOf, 0, dataAllItems [idvalue].itemImageShop);

		} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("high")) {
			
			TextScale.instance.offFinger (6);
			
			TextScale.instance.usePotinBag (dataAllItems [idvalue].nrOf, 1, dataAllItems [idvalue].itemImageShop);

		}

		closePanel ();

	}

	/// <summary>
	/// Takes nrEndTrade units out through TextScale, then pays priceTrade. Weapons get tradeFiste
	/// with the count left after the trade, e.g. nrOf 5 and nrEndTrade 2 passes 3.
	/// </summary>
	public void yesTrade(){

		idTrade = dataAllItems [idvalue].idItemShop;

		if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
			
			TextScale.instance.tradeFiste (idTrade,(dataAllItems [idvalue].nrOf - nrEndTrade));
			
		} else {			

			// Shop ids without a case, such as 5, remove nothing here.
			switch (idTrade) {

			case 0:
				TextScale.instance.UsunApples (nrEndTrade);
				break;

			case 1:
				TextScale.instance.UsunPumpkins (nrEndTrade);
				break;

			case 2:
				TextScale.instance.UsunCoco (nrEndTrade);
				break;

			// For seller 3, ids 3 and 4 are removed below, and only when the chest can be added.
			case 3:

				if(idSeller != 3){
					TextScale.instance.UsunWolfLeather (nrEndTrade);
				}

				break;

			case 4:

				if (idSeller != 3) {
					TextScale.instance.UsunBoarTusk (nrEndTrade);
				}

				break;

			case 6:
				TextScale.instance.UsunGwiazdki(nrEndTrade);
				break;			

			case 7:
				TextScale.instance.usunRedPot(nrEndTrade, 0);
				break;			

			case 8:
				TextScale.instance.usunRedPot(nrEndTrade, 1);
				break;

			}
		}

		// Seller 3 pays for Goods in chests. If the bag is full and lpChestBag in PlayerPrefs is
		// zero or less, only the no-place notice shows, and nothing is taken or given. Every other
		// trade pays through DodaniePodkowa.
		if (dataAllItems [idvalue].itemImageShop.name.Contains ("Goods") && idSeller == 3) {

			if (dataItem.idAllItemsBag == dataItem.nrSlotsInBag && PlayerPrefs.GetInt ("lpChestBag") <= 0) {
				
				TextScale.instance.infoNoPlaceOnOff (1, false);

			} else {

				if (idTrade == 3) {
					TextScale.instance.UsunWolfLeather (nrEndTrade);

				}

				if (idTrade == 4) {
					TextScale.instance.UsunBoarTusk (nrEndTrade);

				}

				TextScale.instance.DodanieChest (priceTrade);
			
			}

		} else {

			TextScale.instance.DodaniePodkowa (priceTrade);

		}

		closePanel ();

		ResetBag ();

	}

	public void removeItem(){

		TextScale.instance.AudioUI (0);

		optionsUse.SetActive (false);

		removePanel.SetActive (true);

		itemImageRemove.GetComponent<Image>().sprite = dataAllItems [idvalue].itemImageShop;
		itemImageRemove.GetComponentInChildren<Text>().text = "" + dataAllItems [idvalue].nrOf;

		Debug.Log (itemsAllGO [idvalue].name);
		Debug.Log (dataAllItems [idvalue].itemImageShop.name);
	}

	/// <summary>
	/// Recomputes priceTrade from nrEndTrade, the seller and substrings of the sprite name, then
	/// refreshes both counters. Integer division throughout, e.g. 3 units at priceItem 10 with
	/// divisor 6 gives 30/6 = 5.
	/// </summary>
	public void tradeItem(){

		TextScale.instance.AudioUI (0);

		optionsUse.SetActive (false);

		tradePanel.SetActive (true);

		TextScale.instance.offFinger (4);

		itemImageTrade.GetComponent<Image>().sprite = dataAllItems [idvalue].itemImageShop;

		nrInfo.SetActive (false);

		// Cleared on each call, so only a Gem branch or seller 3's Goods branch turns 50-steps on.
		trade50 = false;

		// This one-eighth price stands only when the seller switch leaves priceTrade alone; seller
		// 0's final else overwrites it for any name without Fist, Farm or Gem.
		if (dataAllItems [idvalue].itemImageShop.name.Contains ("low")) {
			imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
			priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 8;
		} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("high")) {
			imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
			priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 8;

		}

		switch (idSeller) {
			
		case 0:
			imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
			
			if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 6;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Farm")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 2;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Gem")) {
				
				trade50 = true;
				nrInfo.SetActive (true);
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
				// Priced per full batch of 50 because the division comes first: 120 units give 2 ×
				// priceItem, and 49 give 0.
				priceTrade = nrEndTrade / 50 * dataAllItems [idvalue].priceItem;
				if (priceTrade <= 0) {
					priceTrade = 0;
				}
			} else {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 4;
			}
			
			break;

		case 1:
			
			imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
			
			if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 2;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Farm")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 8;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Gem")) {
				
				trade50 = true;
				nrInfo.SetActive (true);
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
				priceTrade = nrEndTrade / 50 * dataAllItems [idvalue].priceItem;
				if (priceTrade <= 0) {
					priceTrade = 0;
				}			
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Goods")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 2;
			}
			
			break;

		case 2:
			
			imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
			
			if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 10;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Farm")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 4;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Gem")) {
				
				trade50 = true;
				nrInfo.SetActive (true);
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
				priceTrade = nrEndTrade / 50 * dataAllItems [idvalue].priceItem;
				if (priceTrade <= 0) {
					priceTrade = 0;
				}
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Goods")) {
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 3;
			}

			break;
		
		case 3:
			
			if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 8;
				
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Farm")) {
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
				priceTrade = nrEndTrade * dataAllItems [idvalue].priceItem / 4;
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Goods")) {
				
				trade50 = true;
				nrInfo.SetActive (true);
				Debug.Log ("nazwa obiektu wymiany" + dataAllItems [idvalue].itemImageShop.name);
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [1];
				// One chest per 50 units, regardless of priceItem, e.g. 100 gives 2.
				priceTrade = nrEndTrade / 50;
				if (priceTrade <= 0) {
					priceTrade = 0;
				}
			} else if (dataAllItems [idvalue].itemImageShop.name.Contains ("Gem")) {
				
				trade50 = true;
				nrInfo.SetActive (true);
				imageTrading.GetComponent<Image> ().sprite = toTradeImage [0];
				priceTrade = nrEndTrade / 50 * dataAllItems [idvalue].priceItem;
				
				if (priceTrade <= 0) {
					priceTrade = 0;
				}
			}
			
			break;
		
		}

		itemImageTrade.GetComponentInChildren<Text> ().text = "" + nrEndTrade;
		imageTrading.GetComponentInChildren<Text> ().text = "" + priceTrade;

		// A zero price hides the confirm button, so a trade worth nothing can't be accepted.
		if (priceTrade > 0) {
			yesTradeGO.SetActive (true);
		} else {
			yesTradeGO.SetActive (false);
		}

	}

	/// <summary>
	/// Steps down by 50 when trade50 is set and at least 50 are chosen, else by 1, never below 0;
	/// e.g. 120 goes to 70, 30 to 29.
	/// </summary>
	public void leftCount(){

		// This tests that nrInfo exists, not that it is active, so the trade50 check decides the
		// step.
		if (nrInfo) {

			if (nrEndTrade >= 50 && trade50) {
				nrEndTrade -= 50;
				tradeItem ();
			} else if (nrEndTrade > 0) {
				nrEndTrade--;
				tradeItem ();
			}

		} else if (nrEndTrade > 0) {
			nrEndTrade--;
			tradeItem ();

		}

	}

	/// <summary>
	/// Steps up by 50 only when that stays within nrOf, else by 1; e.g. with nrOf 120, a count of
	/// 80 steps to 81.
	/// </summary>
	public void rightCount(){

		if (nrInfo) {

			if (nrEndTrade + 50 <= dataAllItems [idvalue].nrOf && trade50) {
				nrEndTrade += 50;
				tradeItem ();
			} else if (nrEndTrade < dataAllItems [idvalue].nrOf) {
				nrEndTrade ++;
				tradeItem ();
			}

		} else if (nrEndTrade < dataAllItems [idvalue].nrOf) {
			nrEndTrade++;
			tradeItem ();

		}

	}

	/// <summary>
	/// Picks the weapon view with modifiers or the potion view by sprite name; openUsePanel has
	/// hidden both.
	/// </summary>
	public void useItem(){

		TextScale.instance.AudioUI (0);

		optionsUse.SetActive (false);		

		TextScale.instance.offFingerNoSave ();

		usePanel.SetActive (true);

		itemImageUse.GetComponent<Image>().sprite = dataAllItems [idvalue].itemImageShop;
		itemImageUse.GetComponentInChildren<Text>().text = "" + dataAllItems [idvalue].nrOf;


		if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist")) {
			
			itemImageFist.SetActive (true);

			changeItemModif (dataAllItems [idvalue].idItemShop);

		}

		if (dataAllItems [idvalue].itemImageShop.name.Contains ("potion")) {
			itemImagePot.SetActive (true);
		}
		
	}

	/// <summary>
	/// Display-only bonuses from the shop id: attack 2 per step, defense 1, e.g. id 2 shows +6 and
	/// +3.
	/// </summary>
	void changeItemModif(int idItem){

		modifiersGO.SetActive (true);

		//Attack!
		modAttack = ((idItem + 1) * 2);
		
		//Defense!		
		modDefense = ((idItem + 1) * 1);


		attackModTxt.GetComponent<Text> ().text = "+ " + modAttack;
		defenseModTxt.GetComponent<Text> ().text = "+ " + modDefense;


	}

	/// <summary>
	/// valueItem indexes dataAllItems; chests open at once instead of showing options.
	/// </summary>
	public void openUsePanel(int valueItem){

		TextScale.instance.AudioUI (0);

		TextScale.instance.offFinger (3);

		canTrading = dataItem.canTrading;

		itemImageFist.SetActive (false);
		itemImagePot.SetActive (false);

		if (!dataAllItems [valueItem].itemImageShop.name.Contains ("chest")) {

			idSeller = shopControl.instance.idSeller;

			nrEndTrade = 0;

			idvalue = valueItem;

			itemsBagPanel.SetActive (true);

			tradePanel.SetActive (false);
			removePanel.SetActive (false);
			usePanel.SetActive (false);

			optionsUse.SetActive (true);

			// && binds tighter than ||: use is enabled for a weapon while animalId is 0, or for
			// any potion.
			if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist") && JoystickEvent.instance.animalId == 0 || dataAllItems [idvalue].itemImageShop.name.Contains ("potion")) {

				if (dataAllItems [idvalue].itemImageShop.name.Contains ("Fist") && JoystickEvent.instance.animalId == 0 && !dataItem.tipSave [5]) {
					
					TextScale.instance.changeFingerPos (5);
					
				}

				if (dataAllItems [idvalue].itemImageShop.name.Contains ("potion") && !dataItem.tipSave [6]) {
					
					TextScale.instance.changeFingerPos (6);
					
				}

				use.GetComponent<Button> ().interactable = true;

			} else {

				use.GetComponent<Button> ().interactable = false;

			}

			// Trading needs animalId 0 and canTrading; tip 4 shows until tipSave[4] is set.
			if (JoystickEvent.instance.animalId != 0 || !canTrading) {

				trade.GetComponent<Button> ().interactable = false;

			} else if (canTrading) {

				if (canTrading && !dataItem.tipSave [4]) {
					
					TextScale.instance.changeFingerPos (4);
					
				}	

				trade.GetComponent<Button> ().interactable = true;

			}
			
		} else {

			// Removes one chest via UsunChest(1) and rebuilds the bag.
			TextScale.instance.openBagChest ();

			TextScale.instance.UsunChest (1);

			ResetBag ();
		}
	}
}
