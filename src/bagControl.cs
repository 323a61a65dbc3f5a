/*
 * Fills a loot bag or chest with random items each time it is enabled, then hands items out slot
 * by slot as the player picks them. Slot contents live in bagsList in slot order, and getItemBag
 * uses the clicked slot index to look up the item ID and add it through TextScale or
 * strzalkiOdlicz. The open and full flags in dataItem are shared with the rest of the game and are
 * cleared only when closeBag finds every slot has been taken. The object named "bagChest" fills
 * ten slots from rId1 weights, any other object one to four slots from rId2 weights.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// Item IDs 0 to 9 index itemSprite, cId and the switch in getItemBag alike.
/// </summary>
public class bagControl : MonoBehaviour {
    public Sprite[] itemSprite;
    public GameObject[] itemGO;
    private int itemID;
    private int randomNr;
    private int randomSlots;
    private int nrSlots;
    private int nrSlotsInBag;
    private int nrGetItems;
    /// <summary>
    /// Item ID per visible slot, in slot order; cleared and refilled on each enable.
    /// </summary>
    private List<int> bagsList = new List<int>();
    private bool startBag;
    /// <summary>
    /// Static, shared by every bag; while it is 0, a rolled item 7 becomes item 6.
    /// </summary>
    public static int itemNr;

    /// <summary>
    /// Per-item roll weights: rId1 for chest rolls, rId2 for bag rolls; entry i is item ID i.
    /// </summary>
    [System.Serializable]
    public class bagsClass
    {
        public string NameItem;
        public int rId1;
        public int rId2;
    }
    public bagsClass[] cId;

    void OnEnable()
    {
        // Both flags stay set until closeBag sees all slots taken.
        dataItem.bagIsOpen = true;
        dataItem.bagisFull = true;
        nrGetItems = 0;
        if (startBag = true)
        {
            bagsList.Clear();
            // Random.Range with ints excludes 15, so rolls are 0 to 14: 5 to 14 give 1 slot (10 of
            // 15), 3 to 4 give 2, 1 to 2 give 3, and 0 gives 4.
            randomSlots = Random.Range(0, 15);

            if (randomSlots >= 5)
                nrSlots = 1;
            else if (randomSlots < 5 && randomSlots >= 3)
                nrSlots = 2;
            else if (randomSlots < 3 && randomSlots >= 1)
                nrSlots = 3;
            else if (randomSlots < 1)
                nrSlots = 4;
            // All four bag slots are shown first, then those at index nrSlots and above are
            // hidden: nrSlots 2 hides slots 3 and 2.
            for (int i = 3; i >= 0; i--)
            {
                itemGO[i].GetComponent<Image>().enabled = true;
                itemGO[i].SetActive(true);
            
            }
            if (nrSlots != 4)
            {
                for (int i = 3; i >= nrSlots; i--)
                {
                    itemGO[i].SetActive(false);
                }
            }
            // A chest shows ten slots and sets nrSlots to 10, so itemGO needs at least ten
            // entries.
            if (gameObject.name == "bagChest")
            {
                for (int i = 9; i >= 0; i--)
                {
                    itemGO[i].GetComponent<Image>().enabled = true;
                    itemGO[i].SetActive(true);
                }
                nrSlots = 10;
                for (int i = 0; i < nrSlots; i++)
                {
                    // Rolls 0 to 149 against running sums of rId1 over items 0 to 5 and 8;
                    // anything from the last sum up becomes item 9, and items 6 and 7 never come
                    // from a chest. With cId[0].rId1 = 40, rolls 0 to 39 give item 0.
                    randomNr = Random.Range(0, 150); 
                    if (randomNr >= 0 && randomNr < cId[0].rId1)
                        itemID = 0;
                    else if (randomNr >= cId[0].rId1 && randomNr < cId[0].rId1 + cId[1].rId1)
                        itemID = 1;
                    else if (randomNr >= cId[0].rId1 + cId[1].rId1 && randomNr < cId[0].rId1 + cId[1].rId1 + cId[2].rId1)
                        itemID = 2;
                    else if (randomNr >= cId[0].rId1 + cId[1].rId1 + cId[2].rId1 && randomNr < cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1)
                        itemID = 3;
                    else if (randomNr >= cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 && randomNr < cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 + cId[4].rId1)
                        itemID = 4;
                    else if (randomNr >= cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 + cId[4].rId1 && randomNr < cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 + cId[4].rId1 + cId[5].rId1)
                        itemID = 5;
                    else if (randomNr >= cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 + cId[4].rId1 + cId[5].rId1 && randomNr < cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 + cId[4].rId1 + cId[5].rId1 + cId[8].rId1)
                        itemID = 8;
                    else if (randomNr >= cId[0].rId1 + cId[1].rId1 + cId[2].rId1 + cId[3].rId1 + cId[4].rId1 + cId[5].rId1 + cId[8].rId1 && randomNr <= 150)
                        itemID = 9;
                    // The sprite array is indexed by item ID, so its order must match cId.
                    itemGO[i].GetComponent<Image>().sprite = itemSprite[itemID];
                    bagsList.Add(itemID);
                }
            }
            else if (gameObject.name != "bagChest")
            {
                for (int i = 0; i < nrSlots; i++)
                {
                    // Bags roll 0..285 against running sums of rId2 over items 0 to 9; item 9
                    // takes the rest of the roll.
                    randomNr = Random.Range (0,286);
                    if (randomNr >= 0 && randomNr < cId[0].rId2)
                        itemID = 0;
                    else if (randomNr >= cId[0].rId2 && randomNr < cId[0].rId2 + cId[1].rId2)
                        itemID = 1;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2)
                        itemID = 2;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2)
                        itemID = 3;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2)
                        itemID = 4;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2)
                        itemID = 5;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 + cId[6].rId2)
                        itemID = 6;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 + cId[6].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 + cId[6].rId2 + cId[7].rId2)
                        itemID = 7;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 + cId[6].rId2 + cId[7].rId2 && randomNr < cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 + cId[6].rId2 + cId[7].rId2 + cId[8].rId2)
                        itemID = 8;
                    else if (randomNr >= cId[0].rId2 + cId[1].rId2 + cId[2].rId2 + cId[3].rId2 + cId[4].rId2 + cId[5].rId2 + cId[6].rId2 + cId[7].rId2 + cId[8].rId2 && randomNr <= 285)
                        itemID = 9;

                    // The swap happens before the ID is stored, so bagsList and the sprite both
                    // show item 6.
                    if (itemID==7&&itemNr==0)
                    {
                        itemID = 6;
                    }


                    bagsList.Add(itemID);

                    itemGO[i].GetComponent<Image>().sprite = itemSprite[itemID];
                }

            }
        }
        // Set after the first fill.
        startBag = true;
    }

    /// <summary>
    /// value is a slot index into bagsList and itemGO. Items 0 and 6 to 9 check bag space: when
    /// their save flag is false and idAllItemsBag equals nrSlotsInBag, a no-space message shows and
    /// the slot image stays visible. Otherwise one unit is added and the slot image hidden. Items 1
    /// to 5 are always added.
    /// </summary>
    public void getItemBag(int value)
    {
        // ResetBag runs both before and after the item is added.
        bagEquipOK.instance.ResetBag();
        nrSlotsInBag = dataItem.nrSlotsInBag;
            // Each case adds one unit through its own TextScale or strzalkiOdlicz call.
            switch (bagsList[value])
            {
                case 0:
                        if (dataItem.blueStarSave==false&&dataItem.idAllItemsBag==nrSlotsInBag)
                        {
                        TextScale.instance.infoNoPlaceOnOff(1,true);
                         
                        }
                    else
                    {
                        TextScale.instance.DodanieGwiazdek(1);
                        itemGO[value].GetComponent<Image>().enabled = false;
                    }
                    break;
                case 1:
                    TextScale.instance.DodanieKrysztaly(1);
                itemGO[value].GetComponent<Image>().enabled = false;
                    break;
            case 2:
                    TextScale.instance.DodanieKeys(1);
                itemGO[value].GetComponent<Image>().enabled = false;
                    break;
            case 3:
                    TextScale.instance.DodanieRune(1);
                itemGO[value].GetComponent<Image>().enabled = false;
                    break;
            case 4:
                    TextScale.instance.DodaniePodkowa(1);
                itemGO[value].GetComponent<Image>().enabled = false;
                    break;
            case 5:
                    strzalkiOdlicz.instance.DodajJablkaPotki(1);
                itemGO[value].GetComponent<Image>().enabled = false;
                    break;
            case 6:
                if (dataItem.leatherSave == false && dataItem.idAllItemsBag == nrSlotsInBag)
                {
                    TextScale.instance.infoNoPlaceOnOff(1, true);
                }
                else
                {
                    TextScale.instance.DodanieWolfLeather(1);
                    itemGO[value].GetComponent<Image>().enabled = false;
                }
                    break;
            case 7:
                if (dataItem.tuskSave == false && dataItem.idAllItemsBag == nrSlotsInBag)
                {
                    TextScale.instance.infoNoPlaceOnOff(1, true);
                }
                    else  
                {
                    TextScale.instance.DodanieBoarTusk(1);
                    itemGO[value].GetComponent<Image>().enabled = false;
                }
                    break;
            case 8:
                if (dataItem.potLowSave == false && dataItem.idAllItemsBag == nrSlotsInBag)
                {
                    TextScale.instance.infoNoPlaceOnOff(1, true);
                }
                    else

                    {
                        TextScale.instance.dodajRedPot(1, 0);
                        itemGO[value].GetComponent<Image>().enabled = false;
                    }
                    break;
            case 9:
                if (dataItem.potHighSave == false && dataItem.idAllItemsBag == nrSlotsInBag)
                {
                    TextScale.instance.infoNoPlaceOnOff(1, true);
                }
                    else
                    
                    {
                        TextScale.instance.dodajRedPot(1, 1);
                        itemGO[value].GetComponent<Image>().enabled = false;
                    }
                    break;
            }
            // Counts every call, including ones that end with the no-space message.
            nrGetItems++;
        TextScale.instance.offFinger(2);
        bagEquipOK.instance.ResetBag();
            // While fewer pickups than slots have happened, the bag stays flagged as full.
            if (nrGetItems < nrSlots)
        {
            dataItem.bagisFull = true;
            
        }
   
      
    }
    /// <summary>
    /// With pickups left, closeBag only asks the player to confirm. Otherwise it clears both
    /// dataItem flags, gives control back (joystick for a bag, hierarchy change 33 for a chest),
    /// sets timeScale to 1 and hides the bag.
    /// </summary>
    public void closeBag()
    {
        if (nrGetItems<nrSlots)
        {
            TextScale.instance.questionQuitBag();
        }
        else
        {
            TextScale.instance.AudioUI(0);
        dataItem.bagIsOpen = false;
        dataItem.bagisFull = false;
            
            if (gameObject.name != "bagChest")
                JoystickEvent.instance.sterowanieONoff(true);
            else
                gameObject.GetComponent<setHierarhyPos>().change(33);
            Time.timeScale = 1;
        gameObject.SetActive(false);
        }


    }
}
