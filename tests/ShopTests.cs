/*
 * These tests check the trader shops in Gra1 by clicking the shop canvas and the slot buttons,
 * then reading slot visibility, price texts, saved PlayerPrefs counts and what the horse wears.
 * Horseshoes sets the saved globalPodkowy balance, which each purchase lowers. The shop opens on a
 * category list, btn_price either opens a category or picks an item, and buyItem completes the
 * pick. Each btn_back goes one level up. ETPlayer.addItem is also called directly to test the rule
 * of one worn item per kind, its save and its reload.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Root path of the shop panel, shared by every slot, price and button lookup.
    /// </summary>
    const string Shop = "Canvas/ShopPanel/Buy/shop";
    static GameObject Slot(int i) { return Play.Find(Shop + "/slot" + i); }
    /// <summary>
    /// Counts the active slots among slot0 to slot5, so a shop or category shows at most six.
    /// </summary>
    static int Slots { get { return Enumerable.Range(0, 6).Count(i => Slot(i).activeSelf); } }
    static string Price(int i) { return Play.Part<Text>(Shop + "/slot" + i + "/Text").text; }

    static void Horseshoes(int n)
    {
        // Writes the saved balance directly. Tests call it after Play.Fresh and before Play.Load
        // so the scene reads this amount.
        PlayerPrefs.SetInt("globalPodkowy", n);
    }

    [Fact]
    public void ATradersSignShowsNearAndTheShopOpensForTheHorseOnly()
    {
        // Entering the Farmer trigger shows seller canvas 0.
        Play.Start("Gra1", "enter model/Horse/horse Farmer");
        Assert.True(Play.Find("CanvasSeller0").activeSelf);
        Play.Run("exit model/Horse/horse Farmer", "enter model/Horse/horse mag");
        Assert.False(Play.Find("CanvasSeller0").activeSelf);
        // Leaving the Farmer hides canvas 0, and entering the mag trigger shows canvas 3.
        Assert.True(Play.Find("CanvasSeller3").activeSelf);

        Play.Run("click Canvas shopOn 0");
        Assert.True(Play.Find("Canvas/ShopPanel/Buy").activeSelf);
        // While the shop is open the Fire button is disabled.
        Assert.False(Play.Part<EasyButton>("Fire").enable);
        Assert.Equal(2, Slots);
        Assert.Equal("2", Price(0));
        Play.Run("click " + Shop + " btn_back");
        Assert.False(Play.Find("Canvas/ShopPanel/Buy").activeSelf);

        Play.Fresh();
        PlayerPrefs.SetInt("changeAnimalId", 1);
        Play.Load("Gra1", "click Canvas shopOn 0");
        Assert.False(Play.Find("Canvas/ShopPanel/Buy").activeSelf);
        // With changeAnimalId 1 the shop refuses to open and shows the no-horse notice instead.
        Assert.True(Play.Find("Canvas/infoNoHorse").activeSelf);

        foreach (var scene in new[] { "Valley", "WinterScene" })
        {
            // The load log and the log of every trader entry are joined into one string, and that
            // string must not contain "Exception".
            var log = Play.Load(scene);
            foreach (var trader in new[] { "Farmer", "mlynarz", "barber", "mag", "quest" })
                if (GameObject.Find(trader) != null) log += Play.Run("enter model/Horse/horse " + trader);
            Assert.DoesNotContain("Exception", log);
        }
        // After the loop over both scenes, seller canvas 0 must still be shown.
        Assert.True(Play.Find("CanvasSeller0").activeSelf);
    }

    [Fact]
    public void TooDearTurnsRedAndIsNotBought()
    {
        Play.Fresh();
        Horseshoes(2);
        Play.Load("Gra1", "click Canvas shopOn 0", "click " + Shop + " btn_price 1");
        // Two horseshoes cannot pay for slot 1, so its price turns red and no confirm question
        // appears.
        Assert.Equal(Color.red, Play.Part<Text>(Shop + "/slot1/Text").color);
        Assert.False(Play.Find("Canvas/ShopPanel/Buy/questionBuy").activeSelf);

        Play.Run("click " + Shop + " btn_price 0");
        Assert.True(Play.Find("Canvas/ShopPanel/Buy/questionBuy").activeSelf);
        Play.Run("click " + Shop + " buyItem");
        // Slot 0 costs 2 (see the price text "2" above), so 2 - 2 leaves 0 horseshoes, two apples
        // are saved, and the coin text reads "0".
        Assert.Equal(0, PlayerPrefs.GetInt("globalPodkowy"));
        Assert.Equal(2, PlayerPrefs.GetInt("globalJablka"));
        Assert.Equal("0", Play.Part<Text>("Canvas/ShopPanel/Buy/shopCoin/globalCoin").text);
    }

    [Fact]
    public void TheSmithSellsThreeRandomFistsAndRefusesANewOneWhenTheBagIsFull()
    {
        Play.Fresh();
        Horseshoes(500);
        Play.Load("Gra1", "click Canvas shopOn 1");
        // The smith shows three fists.
        Assert.Equal(3, Slots);
        var fist = Play.Part<Image>(Shop + "/slot0/ImageItem").sprite.name;
        Play.Run("click " + Shop + " btn_price 0", "click " + Shop + " buyItem");
        // The fist index is read from the sprite name starting at its fifth character.
        int id = int.Parse(fist.Substring(4));
        // The price is (id + 1) * 10, so for id 2 the fist costs 30 and 470 horseshoes are left.
        Assert.Equal(500 - (id + 1) * 10, PlayerPrefs.GetInt("globalPodkowy"));
        Assert.True(Play.Find("model/Horse/Fist" + id).activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("lpFistyAll" + id));

        Play.Fresh();
        Horseshoes(500);
        // Both loads seed Unity's Random with 1, so the same fist is offered in slot 0 each time.
        UnityEngine.Random.InitState(1);
        Play.Load("Gra1", "click Canvas shopOn 1");
        id = int.Parse(Play.Part<Image>(Shop + "/slot0/ImageItem").sprite.name.Substring(4));
        // Marks every fist from 0 to 8 except the offered one as owned, and the next line adds one
        // of each of four other kinds, so the bag is full.
        for (int i = 0; i < 9; i++) if (i != id) PlayerPrefs.SetInt("lpFistyAll" + i, 1);
        foreach (var kind in new[] { "globalGwiazdki", "lpWolfLeather", "lpBoarTusk", "lpPumpkinssBag" }) PlayerPrefs.SetInt(kind, 1);
        UnityEngine.Random.InitState(1);
        Play.Load("Gra1", "click Canvas shopOn 1", "click " + Shop + " btn_price 0", "click " + Shop + " buyItem");
        Assert.True(Play.Find("Canvas/infoNoPlace").activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("globalPodkowy"));
        // The refused purchase takes no horseshoes and saves no key for the offered fist.
        Assert.False(PlayerPrefs.HasKey("lpFistyAll" + id));
    }

    [Fact]
    public void TheBarberSellsWhatTheHorseWears()
    {
        Play.Fresh();
        Horseshoes(500);
        Play.Load("Gra1", "click Canvas shopOn 2");
        Assert.Equal(6, Slots);
        // The barber's six slots are categories, and the first one has no price text.
        Assert.False(Play.Find(Shop + "/slot0/Text").activeSelf);
        Play.Run("click " + Shop + " btn_price 0");
        Assert.Equal(3, Slots);
        Play.Run("click " + Shop + " btn_price 1", "click " + Shop + " buyItem");
        Assert.True(Play.Find("model/Horse/hats1").activeSelf);
        // Hat 1 costs 15, so 500 leaves 485, and the view returns to the six categories.
        Assert.Equal(485, PlayerPrefs.GetInt("globalPodkowy"));
        Assert.Equal(6, Slots);

        Play.Run("click " + Shop + " btn_price 4", "click " + Shop + " btn_price 1", "click " + Shop + " buyItem");
        // Buying item 1 of category 4 gives the same (115, 14) speed pair that WingsSave gives
        // when riding.
        Assert.Equal(new Vector2(115, 14), new Vector2(JoystickEvent.speed1, JoystickEvent.speed2));
        Play.Run("click " + Shop + " btn_price 0");
        // After the hat purchase, category 0 shows four slots where it showed three before.
        Assert.Equal(4, Slots);
        Play.Run("click " + Shop + " btn_back");
        // The first back returns to the categories, and the second closes the shop.
        Assert.Equal(6, Slots);
        Play.Run("click " + Shop + " btn_back");
        Assert.False(Play.Find("Canvas/ShopPanel/Buy").activeSelf);
    }

    [Fact]
    public void TheMageSellsArrowsPotionsAndTheFx()
    {
        Play.Fresh();
        Horseshoes(500);
        Play.Load("Gra1", "click Canvas shopOn 3");
        Assert.Equal(4, Slots);
        // Only slot 3 has no price, and it opens the one-item effect list.
        Assert.False(Play.Find(Shop + "/slot3/Text").activeSelf);
        Play.Run("click " + Shop + " btn_price 0", "click " + Shop + " buyItem");
        Assert.Equal(4, PlayerPrefs.GetInt("globalStrzalki"));
        Play.Run("click " + Shop + " btn_price 2", "click " + Shop + " buyItem");
        Assert.Equal(1, PlayerPrefs.GetInt("saveRedPotsHigh"));
        Play.Run("click " + Shop + " btn_price 3");
        Assert.Equal(1, Slots);
        Play.Run("click " + Shop + " btn_price 0");
        // The effect's text gives attack x 1.2 with +0.2, and buying it leaves modifAttack at 1.2.
        Assert.Equal("x 1.2+0.2", Play.Part<Text>("Canvas/ShopPanel/Buy/modifiers/attackModTXT").text);
        Play.Run("click " + Shop + " buyItem");
        Assert.True(Play.Find("model/Horse/Effect0").activeSelf);
        Assert.Equal(1.2f, dataItem.modifAttack, 3);
        // 5 for arrows, 20 for the potion and 60 for the effect take 500 down to 415.
        Assert.Equal(500 - 5 - 20 - 60, PlayerPrefs.GetInt("globalPodkowy"));
    }

    [Fact]
    public void WhatIsWornIsSavedOnePerKindAndBackAtTheNextLoad()
    {
        Play.Start("Gra1");
        var player = ETPlayer.instance;
        player.addItem(2, 0);
        // The second argument picks the kind and the first picks the item, so hat 0 replaces hat 2
        // because one item of each kind is kept.
        player.addItem(0, 0);
        Assert.True(Play.Find("model/Horse/hats0").activeSelf);
        Assert.False(Play.Find("model/Horse/hats2").activeSelf);
        player.addItem(5, 1);
        player.addItem(1, 3);
        player.addItem(2, 4);
        player.addItem(7, 5);
        player.addItem(3, 6);
        player.addItem(4, 2);
        Assert.Equal("skin4", Play.Part<Renderer>("model/Horse/horseSkin").material.mainTexture.name);
        Assert.Equal(new Vector2(140, 16), new Vector2(JoystickEvent.speed1, JoystickEvent.speed2));
        // Across the worn items the bonuses add up to 8 + 4 on attack, plus 1, giving 13.
        Assert.Equal((8 + 4) + 1, dataItem.modifAttack, 3);
        Assert.Equal((4 + 8) + 1, dataItem.modifDefense, 3);
        var told = typeof(agentTarget).GetField("ModAttack", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        // Reads each agentTarget's private ModAttack through reflection and requires it to be one
        // more than modifAttack.
        Assert.All(Object.FindObjectsOfType(typeof(agentTarget)), a => Assert.Equal(dataItem.modifAttack + 1, (float)told.GetValue(a), 3));

        // Reloading restores every worn item, the skin, and the attack of 13 from saved prefs.
        Play.Load("Gra1");
        Assert.True(Play.Find("model/Horse/hats0").activeSelf && Play.Find("model/Horse/glasses").activeSelf);
        Assert.Equal("glasses5", Play.Part<Renderer>("model/Horse/glasses").material.mainTexture.name);
        Assert.True(Play.Find("model/Horse/horn1").activeSelf && Play.Find("model/Horse/Wings1").activeSelf);
        Assert.True(Play.Find("model/Horse/tattoo").activeSelf && Play.Find("model/Horse/Fist3").activeSelf);
        Assert.Equal("skin4", Play.Part<Renderer>("model/Horse/horseSkin").material.mainTexture.name);
        Assert.Equal(13, dataItem.modifAttack, 3);

        player = ETPlayer.instance;
        // These calls take off the hat, glasses, horn, wings and tattoo, leaving the skin and
        // fist.
        player.addItem(3, 0); player.addItem(23, 1); player.addItem(4, 3); player.addItem(3, 4); player.addItem(35, 5);
        Assert.False(Play.Find("model/Horse/hats0").activeSelf || Play.Find("model/Horse/glasses").activeSelf);
        Assert.False(Play.Find("model/Horse/horn1").activeSelf || Play.Find("model/Horse/Wings1").activeSelf || Play.Find("model/Horse/tattoo").activeSelf);
        // Without wings the speed pair falls back to (60, 10), and attack falls to 8 + 1 = 9.
        Assert.Equal(new Vector2(60, 10), new Vector2(JoystickEvent.speed1, JoystickEvent.speed2));
        Assert.Equal(8 + 1, dataItem.modifAttack, 3);
        // Removing an item deletes its save key, not only hiding it.
        Assert.False(PlayerPrefs.HasKey("HatsSaveList0") || PlayerPrefs.HasKey("WingsSave") || PlayerPrefs.HasKey("TattooSave"));
    }

    [Fact]
    public void AnAnimalHidesWhatTheHorseWearsUntilItIsTheHorseAgain()
    {
        Play.Start("Gra1");
        ETPlayer.instance.addItem(1, 0);
        ETPlayer.instance.addItem(0, 4);
        JoystickEvent.instance.animalId = 2;
        JoystickEvent.instance.changeAnimal();
        // Switching to animal 2 hides the hat, the wings and the horse skin, and shows the cow.
        Assert.False(Play.Find("model/Horse/hats1").activeSelf || Play.Find("model/Horse/Wings1").activeSelf);
        Assert.False(Play.Part<Renderer>("model/Horse/horseSkin").enabled);
        Assert.True(Play.Find("model/Horse/cow").activeSelf);
        JoystickEvent.instance.animalId = 0;
        JoystickEvent.instance.changeAnimal();
        // Switching back to animal 0 shows the same hat and wings again without buying them anew.
        Assert.True(Play.Find("model/Horse/hats1").activeSelf && Play.Find("model/Horse/Wings1").activeSelf);
        Assert.True(Play.Part<Renderer>("model/Horse/horseSkin").enabled);
    }
}
