/*
 * Runs a shop panel for four sellers chosen by idSeller. It fills a row of slot objects from one
 * item list, checks a clicked item's price against the coin balance held by TextScale, and on
 * confirmation charges it and passes the item to other scripts. Awake caches UI objects, prepares
 * tattoo and fx entries and draws the random offers once; resetItems builds the slots, again on
 * each later enable. btn_price either opens a sublist or stores endPrice and endID and opens the
 * question panel, buyItem acts on those values, and btn_back leaves a sublist or closes the shop.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class shopControl : MonoBehaviour {

    /// <summary>
    /// Set in Awake; other scripts reach the shop through it.
    /// </summary>
    public static shopControl instance;
	
	/// <summary>
	/// Slot objects in display order. Slot i shows entry i of the current list, or the entry a
	/// random index list maps it to, so every slot count used in resetItems must fit this array.
	/// </summary>
	public GameObject[] ItemsShopGO;

	public int randomNr;
	/// <summary>
	/// Index into nameSeller of the entry last shown or picked; resetItems leaves it at the last
	/// slot's entry, and btn_price overwrites it for the clicked slot.
	/// </summary>
	public int nrSet;
	/// <summary>
	/// How many slots resetItems fills; set there for top-level lists, and by btn_price before it
	/// opens a sublist.
	/// </summary>
	public int nrSellerItems;

	public int randomFist;
	public int randomGlasses;
	public int randomTattoo;
	public int randomFx;
	/// <summary>
	/// Random index lists drawn once in Awake, so the offers stay fixed while this object lives;
	/// duplicates can occur because each pick is independent.
	/// </summary>
	private List<int> fistRandom = new List<int>();
	private List<int> glassesRandom = new List<int>();
	private List<int> tattooRandom = new List<int>();
	private List<int> fxRandom = new List<int>();

	private GameObject textCoin;
	private GameObject modifiersGO;
	private GameObject attackModTxt;
	private GameObject defenseModTxt;
	private GameObject speedModGO;
	private GameObject questionPanel;

	private bool newGame;
	private int globalPodkowy;
	private float modAttack;
	private float modDefense;
	/// <summary>
	/// Price and entry id of the pending pick, held from btn_price until buyItem and paymant use
	/// them.
	/// </summary>
	private int endPrice;
	private int endID;
	/// <summary>
	/// Passed as the second argument to ETPlayer.addItem: 6 for smithShop items, the clicked
	/// category slot for barberShop sublist items.
	/// </summary>
	private int idToBuy;
	private int idAll	= 0;

	[System.Serializable]
	public class itemsShop
	{
		public string nameItem;
		public int priceAll;
		public int id;
		
		public Sprite imageItem;
		public int nrOf;
		public int idAll;
	}
	
	[Header("Farmer")]
	public List<itemsShop> farmerShop = new List<itemsShop>();
	[Header("Smith")]
	public List<itemsShop> smithShop = new List<itemsShop>();
	[Header("Barber")]
	public List<itemsShop> barberShop = new List<itemsShop>();
	[Header("Mag")]
	public List<itemsShop> magShop = new List<itemsShop>();

	[Header("Horns")]
	public List<itemsShop> hornItems = new List<itemsShop>();
	[Header("Hats")]
	public List<itemsShop> hatItems = new List<itemsShop>();
	[Header("Glasses")]
	public List<itemsShop> glassesItems = new List<itemsShop>();
	[Header("Skins")]
	public List<itemsShop> skinItems = new List<itemsShop>();
	[Header("Wings")]
	public List<itemsShop> wingIntems = new List<itemsShop>();
	[Header("Tatoos")]
	public List<itemsShop> tattooItems = new List<itemsShop>();
	[Header("Fx")]
	public List<itemsShop> fxItems = new List<itemsShop>();

	[Header("NameSeller")]
	public List<itemsShop> nameSeller = new List<itemsShop>();

	/// <summary>
	/// Picks the top-level list in resetItems: 0 farmerShop, 1 smithShop, 2 barberShop, 3 magShop;
	/// it must hold the seller before the panel is enabled.
	/// </summary>
	[Header("ID Seller")]
	public int idSeller;
	/// <summary>
	/// 1 while a barberShop category sublist is shown; while set, resetItems keeps the list
	/// btn_price chose instead of restoring barberShop.
	/// </summary>
	[Header("ID Seller")]
	public int idLevelSeller;
	/// <summary>
	/// Same role for the fxItems sublist opened from magShop.
	/// </summary>
	[Header("ID Seller")]
	public int idLevelSellerMag;
	
	/// <summary>
	/// One dataItem per filled slot; only a re-enable clears it, and sublist rebuilds append to it.
	/// </summary>
	private List<dataItem> dataItemShop = new List<dataItem>();

	void Awake()
	{
		instance = this;
        
		// GameObject.Find only finds active objects, so these panels must be active in the scene
		// when Awake runs; they are hidden right after.
		speedModGO = GameObject.Find ("ShopPanel/Buy/speedModifiers");
		textCoin = GameObject.Find("shopCoin/globalCoin");
		modifiersGO = GameObject.Find ("ShopPanel/Buy/modifiers");
		attackModTxt = modifiersGO.transform.FindChild ("attackModTXT").gameObject;
		defenseModTxt = modifiersGO.transform.FindChild ("defenseModTXT").gameObject;
		modifiersGO.SetActive(false);
        speedModGO.SetActive(false);

        // Tattoo and fx entries take sprite, id and name from their index, so Resources must hold
        // tattooItems/tattoo0 to n-1 and fxItems/fx0 to n-1.
        for (int i = 0; i <tattooItems.Count; i++)
		{
			tattooItems[i].imageItem = Resources.Load<Sprite>("tattooItems/tattoo"+ i);
			tattooItems[i].id = i;
			tattooItems[i].nameItem = "tattoo" + i;
		}
        for (int i = 0; i < fxItems.Count; i++)
        {
            fxItems[i].imageItem = Resources.Load<Sprite>("fxItems/fx" + i);
            fxItems[i].id = i;
            fxItems[i].nameItem = "fx" + i;
            // Runs on every pass and indexes entry 1 directly, so the fx list needs at least two
            // entries whenever it is not empty.
            fxItems[1].priceAll = 1;
        }

        // TextScale holds the balance; this field is only a display copy, refreshed after each
        // change.
        globalPodkowy = TextScale.instance.globalPodkowy;
        textCoin.GetComponent<Text>().text = string.Empty + globalPodkowy;
		// Found while still active and then hidden, so a later Find could not reach it; the cached
		// field is the only handle.
		questionPanel	= GameObject.Find("questionBuy");
		questionPanel.SetActive(false);



        // Random.Range with int bounds excludes the maximum, so the three smith picks fall in 0 to
        // 8 and smithShop needs at least nine entries.
        for (int i = 0; i < 3; i++)
        {
            randomFist = Random.Range(0, 9);
            fistRandom.Add(randomFist);
        }
        for (int i = 0; i < 6; i++)
        {
            randomGlasses = Random.Range(0, 23);
            glassesRandom.Add(randomGlasses);
        }
        // Five glasses picks fall in 0 to 22, then slot 5 is forced to entry 23, so that entry is
        // always the sixth offer; tattoos repeat the pattern with entry 35.
        glassesRandom[5] = 23;

        for (int i = 0; i<6; i++)
        {
            randomTattoo = Random.Range(0, 35);
            tattooRandom.Add(randomTattoo);
        }
        tattooRandom[5] = 35;

        // Fx slots are not random: slot 0 maps to entry 0 and slot 1 to entry 1.
        for (int i = 0; i < 2; i++)
        {
            fxRandom.Add(i);
        }

        
        resetItems();
	}

	void Start ()
	{

	}
    /// <summary>
    /// Awake runs before the first OnEnable and has already built the slots, so the flag skips that
    /// first call; each later enable clears the data list and rebuilds.
    /// </summary>
    void OnEnable()
    {
        if (newGame)
        {
            dataItemShop.Clear();
		    resetItems ();
        }
        newGame = true;

    }
	/// <summary>
	/// Refreshes the coin label and greens and hides every slot, then activates the first
	/// nrSellerItems slots and fills each from the current list.
	/// </summary>
	public void resetItems()
	{
		globalPodkowy = TextScale.instance.globalPodkowy;
		textCoin.GetComponent<Text> ().text = string.Empty + globalPodkowy;
		
		for (int i = 0 ; i <ItemsShopGO.Length; i++)
		{
            ItemsShopGO[i].GetComponent<Image>().color = Color.green;
            ItemsShopGO [i].SetActive(false);
		}
	
        // At top level the list follows idSeller, and smithShop gets 3 slots to match the three
        // fist picks; inside a sublist, the list and count that btn_price set are kept.
        if (idLevelSeller == 0 && idLevelSellerMag == 0)
        {
		    switch (idSeller)
		    {
		        case 0:
			        nameSeller = farmerShop;
			        nrSellerItems = nameSeller.Count;
			        break;
		        case 1:
			        nameSeller = smithShop;
			        nrSellerItems = 3;
			        break;
		        case 2:	
			        nameSeller = barberShop;
			        nrSellerItems = nameSeller.Count;
			        break;
		        case 3:
			        nameSeller = magShop;
			        nrSellerItems = nameSeller.Count;
			        break;
		    }
        }
        
		for (int i = 0; i<nrSellerItems; i++)
		{
			ItemsShopGO [i].SetActive(true);
			dataItem data = new dataItem ();

            // The smith test comes first, so it wins over the list checks. Glasses, tattoo and fx
            // slots go through their index lists, so their counts cannot exceed 6, 6 and 2.
            if (idSeller == 1)
            {
                data.itemShop2(ItemsShopGO[i], nameSeller[fistRandom[i]].id, nameSeller[fistRandom[i]].imageItem, true,
                    nameSeller[fistRandom[i]].priceAll, nameSeller[fistRandom[i]].nrOf, nameSeller[fistRandom[i]].idAll);
                nrSet = fistRandom[i];
            }

            else if (nameSeller == glassesItems)
            {
                data.itemShop2(ItemsShopGO[i], nameSeller[glassesRandom[i]].id, nameSeller[glassesRandom[i]].imageItem, true,
                   nameSeller[glassesRandom[i]].priceAll, nameSeller[glassesRandom[i]].nrOf, nameSeller[glassesRandom[i]].idAll);
                nrSet = glassesRandom[i];
                idAll++;
            }
            else if (nameSeller == tattooItems)
            {
                data.itemShop2(ItemsShopGO[i], nameSeller[tattooRandom[i]].id, nameSeller[tattooRandom[i]].imageItem, true,
                   nameSeller[tattooRandom[i]].priceAll, nameSeller[tattooRandom[i]].nrOf, nameSeller[tattooRandom[i]].idAll);
                nrSet = tattooRandom[i];
                idAll++;
            }
            else if (nameSeller == fxItems)
            {
                data.itemShop2(ItemsShopGO[i], nameSeller[fxRandom[i]].id, nameSeller[fxRandom[i]].imageItem, true,
                  nameSeller[fxRandom[i]].priceAll, nameSeller[fxRandom[i]].nrOf, nameSeller[fxRandom[i]].idAll);
                nrSet = fxRandom[i];
                idAll++;
            }
            else if (nameSeller != glassesItems && idSeller != 1 && nameSeller != tattooItems && nameSeller != fxItems)
            {
                // Every other list maps slot i straight to entry i.
                data.itemShop2(ItemsShopGO[i], nameSeller[i].id, nameSeller[i].imageItem,
                        true, nameSeller[i].priceAll, nameSeller[i].nrOf, nameSeller[i].idAll);
                nrSet = i;
                idAll++;
            }

            dataItemShop.Add(data);

            // Sprite and price come from nameSeller[nrSet], the entry chosen just above for this
            // slot.
            foreach (Transform child in ItemsShopGO[i].transform)
            {

                
                
                if (child.name == "ImageItem")
                {
                  child.GetComponent<Image>().sprite = nameSeller[nrSet].imageItem;
                }

                if (child.name == "Text")
                {
                    child.gameObject.SetActive(true);
                    child.GetComponentInChildren<Text>().color = Color.yellow;
        
                    child.GetComponent<Text>().text = string.Empty + nameSeller[nrSet].priceAll;

                    // Prices are hidden on the barberShop category slots and on magShop entry 3,
                    // which opens the fx sublist instead of selling.
                    if ((idLevelSeller != 1 && idSeller == 2)||(idLevelSellerMag != 1 && nrSet == 3 && idSeller == 3)){
                        child.gameObject.SetActive(false);
                    }
                }
            }
		}
	}
	/// <summary>
	/// Handles a slot click: highlights it yellow, then, by seller and sublist state, either opens
	/// a sublist or checks the price and opens or closes the question panel.
	/// </summary>
	public void btn_price(int value)
	{
		
        for (int i = 0; i < ItemsShopGO.Length; i++)
        {
            ItemsShopGO[i].GetComponent<Image>().color = Color.green;
        }
        ItemsShopGO[value].GetComponent<Image>().color = Color.yellow;

        // Smith: the slot is mapped through fistRandom. For example, fistRandom {4,0,7} with slot
        // 2 gives entry 7, whose modifiers are shown before the price check.
        if (idSeller == 1)
			{
			switch (value)
			{
			case 0:
				nrSet = fistRandom[0];
				break;
			case 1:
				nrSet= fistRandom[1];
				break;
			case 2:
				nrSet = fistRandom[2];
				break;
			}
			
				
				changeItemModif (0, nrSet);

				if(globalPodkowy >= nameSeller[nrSet].priceAll)
				{
					endPrice = nameSeller[nrSet].priceAll;
					endID = nameSeller[nrSet].id;
					idToBuy = 6;
					Debug.Log ("nrSet = " + nrSet +"cena = "+ nameSeller[nrSet].priceAll);
					questionBuy ();
					
				} 
				else 
				{
					// Too expensive: the price turns red and the question panel is closed.
					ItemsShopGO [value].GetComponentInChildren<Text>().color = Color.red;
					exitBuy();
				}
				Debug.Log(nameSeller[nrSet].priceAll);
			}
		else if(idSeller == 2 && idLevelSeller != 1)
		{
				// Barber top level: the clicked slot picks a category list. Setting the flag first
				// makes resetItems keep that list instead of restoring barberShop.
				idLevelSeller = 1;
				idToBuy = value;
				
				switch (value)
				{
				case 0:
					nameSeller = hatItems;
					nrSellerItems = nameSeller.Count;
					// A category hides its last entry while the matching dataItem flag is false.
					// For example, unsaved glasses show five slots, and saved ones show six,
					// including entry 23.
					if(!dataItem.hatsSave)
					{
						nrSellerItems --;
					}
					resetItems();
					break;
				case 1:
					nameSeller = glassesItems;
					nrSellerItems = 6;
					if(!dataItem.glassesSave)
					{
						nrSellerItems--;
					}
					resetItems();
					break;
				case 2:
					nameSeller = skinItems;
					nrSellerItems = nameSeller.Count;
					resetItems();
					break;
				case 3:
					nameSeller = hornItems;
					nrSellerItems = nameSeller.Count;
					if(!dataItem.hornsSave)
					{
						nrSellerItems --;
					}
					resetItems();
					break;
				case 4:
					nameSeller = wingIntems;
					nrSellerItems = nameSeller.Count;
					if(!dataItem.wingsSave)
					{
						nrSellerItems --;
					}
					resetItems();
					break;
				case 5:
					nameSeller = tattooItems;
					nrSellerItems = 6;
					if(!dataItem.tattoosSave)
					{
						nrSellerItems--;
					}
					resetItems();
					break;
				}
		}
		else if (((idLevelSeller == 1 && nameSeller != glassesItems && nameSeller != tattooItems )||idSeller == 0) ||
            idSeller == 3 && value != 3)
		{
			// Reached for farmerShop, for barber sublists other than glasses and tattoos, and for
			// magShop slots other than 3, which includes the fx sublist; && binds tighter than ||,
			// so the magShop test stands on its own. Here the slot index is the entry index.
			ItemsShopGO [value].GetComponentInChildren<Text>().color = Color.yellow;

				if(globalPodkowy >= nameSeller[value].priceAll)
				{
					
					endPrice = nameSeller[value].priceAll;
					endID = nameSeller[value].id;
					questionBuy ();
				} 
				else 
				{
					exitBuy();
					ItemsShopGO [value].GetComponentInChildren<Text>().color = Color.red;
				}

				// Modifier previews for horns, wings and fx are shown after the buy panel
				// decision.
				if (nameSeller == hornItems)
				{
					changeItemModif(1, value);	
				}
				if (nameSeller == wingIntems )
				{
					changeSpeedModif(value);
				}

                if (nameSeller == fxItems)
                {
                    changeItemModif(2, value);
                }
        }
		else if (nameSeller == glassesItems ||nameSeller == tattooItems)
		{
			
				// Glasses and tattoos map the slot through their random list, as resetItems did,
				// so price and id match the shown entry.
				if(nameSeller == glassesItems)
				{
					nrSet = glassesRandom[value];
				}
				if (nameSeller == tattooItems)
				{
					nrSet = tattooRandom[value];
				}

				ItemsShopGO [value].GetComponentInChildren<Text>().color = Color.yellow;
				
				if(globalPodkowy >= nameSeller[nrSet].priceAll)
				{
					
					endPrice = nameSeller[nrSet].priceAll;
					endID = nameSeller[nrSet].id;
					questionBuy ();
				} 
				else 
				{
					ItemsShopGO [value].GetComponentInChildren<Text>().color = Color.red;
					exitBuy();
				}
				Debug.Log ("nrSet = " + nrSet +"cena = "+ nameSeller[nrSet].priceAll);
				
				
		}
		else if(idSeller == 3 && idLevelSellerMag != 1)
		{
		    // MagShop slot 3 opens the fx sublist, after closing any open question panel.
		    switch (value)
		    {
                case 3:
                    exitBuy();
                    idLevelSellerMag = 1;
                    idToBuy = value;

                    nameSeller = fxItems;
                    nrSellerItems = nameSeller.Count;
                    if (!dataItem.fxSave)
                    {
                        nrSellerItems--;
                    }


                    resetItems();
                    break;
            }
                
        }

	}

	/// <summary>
	/// Shows attack and defense bonuses. Type 0 gives attack (i+1)*2 and defense i+1, so entry 4
	/// gives +10 and +5. Type 1 gives defense (i+1)*4 and attack (i+1)*2, so entry 2 gives +12 and
	/// +6, and entry 4 gives zero. Type 2 shows a multiplier.
	/// </summary>
	void changeItemModif (int itemType, int idItem)
	{		
		modifiersGO.SetActive(true);

		switch (itemType)
		{
		case 0:
			modAttack = (idItem+1)* 2;
			modDefense = idItem + 1;
			break;
		case 1:
			if (idItem!= 4)
			{
				modDefense = (idItem+1) * 4;
				modAttack = (idItem+1) * 2;
			}
			else
			{
				modDefense = 0;
				modAttack = 0;
			}
			break;
        case 2:
            if(idItem != 1)
            {
                modDefense = 1.2f;
                modAttack = 1.2f;
            }
            else
            {
                modDefense = 0;
                modAttack = 0;
            }
            break;
		}
		attackModTxt.GetComponent<Text>().text = "+ " + modAttack;
		defenseModTxt.GetComponent<Text>().text = "+ " + modDefense;
        // Fx entries other than 1 are shown as "x 1.2+0.2"; entry 1 keeps "+ 0".
        if (itemType == 2 && idItem != 1)
        {
            attackModTxt.GetComponent<Text>().text = "x " + modAttack + "+0.2";
            defenseModTxt.GetComponent<Text>().text = "x " + modDefense + "+0.2";
        }


    }
	/// <summary>
	/// Wing slots 0 to 3 show speed +2, +4, +6 and +0; any other id leaves the text as it was.
	/// </summary>
	void changeSpeedModif (int idItem)
	{
		speedModGO.SetActive(true);
		
		switch (idItem)
		{
		case 0:
			speedModGO.GetComponentInChildren<Text>().text = "+ " + 2;
			break;
		case 1:
			speedModGO.GetComponentInChildren<Text>().text = "+ " + 4;
			break;
		case 2:
			speedModGO.GetComponentInChildren<Text>().text = "+ " + 6;
			break;
		case 3:
			speedModGO.GetComponentInChildren<Text>().text = "+ " + 0;
			break;
		}
	}

	void questionBuy()
	{
		questionPanel.SetActive(true);
	}
	/// <summary>
	/// Plays UI sound 0 and hides the buy question; btn_price also calls it when the pick is too
	/// expensive.
	/// </summary>
	public void exitBuy()
	{
		TextScale.instance.AudioUI(0);
		questionPanel.SetActive(false);
	}

	/// <summary>
	/// Confirms the pending pick using endID, endPrice and idToBuy as stored by btn_price; each
	/// branch calls paymant only when the item is actually handed out.
	/// </summary>
	public void buyItem()
	{
		speedModGO.SetActive(false);
		modifiersGO.SetActive(false);
		
		bagEquipOK.instance.ResetBag();
		switch (idSeller)
		{
			case 0:
			paymant();
            Debug.Log(endID);
			if (endID == 0)
			{
				strzalkiOdlicz.instance.DodajJablka(1);
			}
			else
			{
				strzalkiOdlicz.instance.DodajPotki(1);
			}
			break;
		case 1:

			Debug.Log("data"+ dataItem.fistSave[endID]);
			// If this entry's fistSave is false and idAllItemsBag equals nrSlotsInBag, only the
			// no-place info is shown and nothing is charged.
			if (dataItem.fistSave[endID] == false && dataItem.idAllItemsBag == dataItem.nrSlotsInBag)
			{
				TextScale.instance.infoNoPlaceOnOff(1, false);
			}
			else
			{
				paymant();
				ETPlayer.instance.addItem(endID, idToBuy);
			}

			break;

			case 2:
			paymant();
			// btn_back runs before addItem but clears only the level flags, so idToBuy still holds
			// the barber category.
			btn_back();
			ETPlayer.instance.addItem(endID, idToBuy);

			break;
		case 3:
			
            Debug.Log("id = " + endID);
            // MagShop top level: entry 0 calls DodajStrzalki, and entries 1 and 2 call dodajRedPot
            // with 0 or 1 after the same kind of bag check as the smith branch.
            if (idLevelSellerMag == 0)
            {
                if (endID == 0)
                {
                    paymant();
                    strzalkiOdlicz.instance.DodajStrzalki();
                }
                else if (endID == 1)
                {
                    if (dataItem.potLowSave == false && dataItem.idAllItemsBag == dataItem.nrSlotsInBag)
                    {
                        TextScale.instance.infoNoPlaceOnOff(1, false);
                    }
                    else
                    {
                        paymant();
                        TextScale.instance.dodajRedPot(1,0);
                    }
                }
                else if (endID == 2)
                {
                    if (dataItem.potHighSave == false && dataItem.idAllItemsBag == dataItem.nrSlotsInBag)
                    {
                        TextScale.instance.infoNoPlaceOnOff(1, false);
                    }
                    else
                    {
                        paymant();
                        TextScale.instance.dodajRedPot(1, 1);
                    }
                }

            }
            else if (idLevelSellerMag == 1)
            {
                // Fx sublist: entry 0 adds item 0 under 7, and entry 1 calls removeItem(7); both
                // then pay and return to the magShop top level.
                if (endID == 0)
                {
                    ETPlayer.instance.addItem(endID, 7);
                }
                else if (endID == 1)
                {
                    ETPlayer.instance.removeItem(7);
                }
                
                paymant();
                btn_back();

            }


            break;
		}

        
        // Clears the highlight on every slot after any outcome, including a bag-full refusal.
        for (int i = 0; i < ItemsShopGO.Length; i++)
        {
            ItemsShopGO[i].GetComponent<Image>().color = Color.green;
        }
        questionPanel.SetActive(false);
	}

	/// <summary>
	/// Charges endPrice through TextScale, then rereads the balance from it so the label shows
	/// TextScale's value.
	/// </summary>
	public void paymant()
	{
		TextScale.instance.UsunPodkowa(endPrice);

		globalPodkowy = TextScale.instance.globalPodkowy;
		textCoin.GetComponent<Text> ().text = string.Empty + globalPodkowy;

		bagEquipOK.instance.ResetBag();
	}

	/// <summary>
	/// From a barberShop or magShop sublist, it clears both level flags and rebuilds the top level;
	/// otherwise it deactivates the parent, closing the shop, and the next enable rebuilds it.
	/// </summary>
	public void btn_back()
	{	
		TextScale.instance.AudioUI (0);

		JoystickEvent.instance.sterowanieONoff(true);
		modifiersGO.SetActive(false);
		speedModGO.SetActive(false);
		questionPanel.SetActive (false);

		if ((idSeller == 2 && idLevelSeller == 1)||(idSeller ==3 && idLevelSellerMag == 1))
		{
			idLevelSeller = 0;
            idLevelSellerMag = 0;
			resetItems();
		}
		else
		gameObject.transform.parent.gameObject.SetActive(false);


	}
}
