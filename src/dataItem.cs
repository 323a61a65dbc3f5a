using UnityEngine;

/// <summary>
/// One item of a shop or of the bag, and the state the scripts share between scenes: what kinds the
/// bag holds, its size, the tips done, the horse's level and modifiers, and the scene to load next.
/// </summary>
[System.Serializable]
public class dataItem
{
    public static bool appleSave, koskosySave, dynieSave, blueStarSave, leatherSave, tuskSave;
    public static bool potLowSave, potHighSave, chestSave;
    public static bool hatsSave, glassesSave, hornsSave, wingsSave, tattoosSave, fxSave;
    public static bool[] fistSave = new bool[9];
    public static bool[] tipSave = new bool[11];

    // idAllItemsBag is the index of the last kind held (-1 for none); the bag is full when it
    // reaches nrSlotsInBag, the bag's last slot.
    public static int idAllItemsBag = -1;
    public static int nrSlotsInBag = 11;

    public static int lvlHorse = 1;
    public static int idAnimal = 1;
    public static int nrQuitPanel;
    public static float modifAttack = 1;
    public static float modifDefense = 1;
    public static bool warlockRide, canTrading, bagIsOpen, bagisFull, fullLive, potIsUse;
    public static string nazwaScenyLoad = "Menu";

    public Sprite itemImageShop;
    public int idItemShop;
    public int priceItem;
    public int nrOf;

    /// <summary>
    /// Sets up the item of a slot and shows the slot when it holds one (check).
    /// </summary>
    public void itemShop2(GameObject go, int id, Sprite image, bool check, int price, int nr, int idAllItem)
    {
        go.SetActive(check);
        idItemShop = id;
        itemImageShop = image;
        priceItem = price;
        nrOf = nr;
    }

    /// <summary>
    /// A tip is done once its key "tipSave" + id is saved.
    /// </summary>
    public static void checkTips()
    {
        for (int i = 0; i < tipSave.Length; i++)
        {
            tipSave[i] = PlayerPrefs.HasKey("tipSave" + i);
        }
    }

    public static void savingTips(int idTip)
    {
        tipSave[idTip] = true;
        PlayerPrefs.SetInt("tipSave" + idTip, 1);
    }
}
