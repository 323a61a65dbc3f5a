/*
 * Checks gathering and inventory in the Gra1 scene: fruit pickups returned to the object pool,
 * trees that drop fruit, loot bags with rolled items, the bag screen with its use, remove and
 * trade panels, potions, the key-locked chest, saved counters and spawners. The tests seed
 * PlayerPrefs keys as the inventory, and they check directly that a counter's key is removed when
 * it reaches zero. FullBag builds the full-bag case that two tests share. Random.InitState fixes
 * the one roll whose item is asserted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CollectingTests
{
    /// <summary>
    /// Counters are checked as strings, and some of them carry a leading space.
    /// </summary>
    static string Text(string path) { return Play.Part<Text>(path).text; }

    // Twelve kinds held fill the bag: nine fists and three goods.
    static void FullBag()
    {
        // Keys lpFistyAll0 to lpFistyAll8, each with amount 1.
        for (int i = 0; i < 9; i++) PlayerPrefs.SetInt("lpFistyAll" + i, 1);
        PlayerPrefs.SetInt("lpWolfLeather", 2);
        PlayerPrefs.SetInt("lpBoarTusk", 2);
        PlayerPrefs.SetInt("globalGwiazdki", 2);
    }

    [Fact]
    public void FruitGoesIntoTheBagUnlessANewKindFindsItFull()
    {
        Play.Start("Gra1");
        // Each fruit is first taken out of the pool so that one active copy exists to touch.
        // Entering its trigger puts the fruit back inactive under ObjectPool and adds one to its
        // counter.
        foreach (var fruit in new[] { "apple", "Coconut", "Pumpkin" })
        {
            var picked = ObjectPool.instance.GetObjectForType(fruit, true);
            Play.Run("enter model/Horse/horse " + fruit + "/trigger");
            Assert.False(picked.activeSelf);
            Assert.Equal("ObjectPool", picked.transform.parent.name);
        }
        Assert.Equal("1", Text("Canvas/equip/equipPodklad/lpApples"));
        Assert.Equal("1", Text("Canvas/equip/equipPodklad/lpCocos"));
        Assert.Equal("1", Text("Canvas/equip/equipPodklad/lpPumpkins"));
        Assert.Equal(1, PlayerPrefs.GetInt("lpPumpkinssBag"));

        Play.Fresh();
        // Apples are not among the twelve kinds held, so the apple is a new kind. It stays active,
        // infoNoPlace shows and no lpApplesBag key is written.
        FullBag();
        Play.Load("Gra1");
        var apple = ObjectPool.instance.GetObjectForType("apple", true);
        Play.Run("enter model/Horse/horse apple/trigger");
        Assert.True(apple.activeSelf);
        Assert.True(Play.Find("Canvas/infoNoPlace").activeSelf);
        Assert.False(PlayerPrefs.HasKey("lpApplesBag"));
    }

    [Fact]
    public void ATreeGlowsWhileNearAndRearDropsItsFruit()
    {
        // Being near a tree tints it cyan and shows the finger hint.
        Play.Start("Gra1", "enter model/Horse/horse cocoTree");
        Assert.Equal(Color.cyan, Play.Part<Renderer>("cocoTree").material.color);
        Assert.True(Play.Find("Canvas/finger").activeSelf);
        // Pressing Rear and staying 1.2 s drops a coconut at x 1, y 10; z is zeroed before the
        // comparison. The tint then clears and the tree's collider is switched off.
        Play.Run("press Rear", "wait 1.2", "stay model/Horse/horse cocoTree");
        Assert.Equal(Color.white, Play.Part<Renderer>("cocoTree").material.color);
        Assert.False(Play.Part<Collider>("cocoTree").enabled);
        var coconut = Play.Find("Coconut");
        Assert.True(coconut.activeSelf);
        Assert.Equal(new Vector3(1, 10, 0), new Vector3(coconut.transform.position.x, coconut.transform.position.y, 0));

        // Entering and leaving a tree without rearing clears its tint and the appleTrig flag on
        // ETPlayer.
        Play.Run("wait 1.5", "enter model/Horse/horse appleTree", "exit model/Horse/horse appleTree");
        Assert.Equal(Color.white, Play.Part<Renderer>("appleTree").material.color);
        Assert.False(ETPlayer.instance.appleTrig);
    }

    [Fact]
    public void LootBagsCountUpOpenWithRolledItemsAndCloseAfterAsking()
    {
        Play.Start("Gra1");
        // Two bags are taken from the pool so that there are two to touch, and the count then
        // reads " 2".
        ObjectPool.instance.GetObjectForType("bag", true);
        ObjectPool.instance.GetObjectForType("bag", true);
        Play.Run("enter model/Horse/horse bag", "enter model/Horse/horse bag");
        Assert.Equal(" 2", Text("Canvas/bagOpen/TextNrBugs"));
        // Seed 96 rolls one slot and 281, past the weights' 275: the last item takes it.
        Random.InitState(96);
        // Opening a bag uses one, so the count reads " 1". It fills one to four item slots and
        // disables Fire while the bag screen is up.
        Play.Run("click Canvas openingBag");
        Assert.Equal("potion_high", Play.Part<Image>("Canvas/bagUI/item0").sprite.name);
        Assert.Equal(" 1", Text("Canvas/bagOpen/TextNrBugs"));
        var slots = Enumerable.Range(0, 4).Count(i => Play.Find("Canvas/bagUI/item" + i).activeSelf);
        Assert.InRange(slots, 1, 4);
        Assert.False(Play.Part<EasyButton>("Fire").enable);

        // Closing with items left shows infoBagFull and keeps the screen open. Once every filled
        // slot is taken, closing hides it, enables Fire and leaves the time scale at 1.
        Play.Run("click Canvas/bagUI closeBag");
        Assert.True(Play.Find("Canvas/infoBagFull").activeSelf);
        Assert.True(Play.Find("Canvas/bagUI").activeSelf);
        for (int i = 0; i < slots; i++) Play.Run("click Canvas/bagUI getItemBag " + i);
        Play.Run("click Canvas/bagUI closeBag");
        Assert.False(Play.Find("Canvas/bagUI").activeSelf);
        Assert.True(Play.Part<EasyButton>("Fire").enable);
        Assert.Equal(1, Time.timeScale);
        // Opening the second bag pauses time and hides the bagOpen button, since no bags remain.
        Play.Run("click Canvas openingBag");
        Assert.Equal(0, Time.timeScale);
        Assert.False(Play.Find("Canvas/bagOpen").activeSelf);
    }

    [Fact]
    public void TakingABagItemAddsItsKindOrSaysThereIsNoRoom()
    {
        Play.Fresh();
        FullBag();
        Play.Load("Gra1");
        var bag = Play.Part<bagControl>("Canvas/bagUI");
        // Ten forced rolls, with rId2 286 at index 8 and 0 elsewhere. With the bag full, taking
        // slot 0 shows infoNoPlace and the slot's image stays.
        bag.cId = Enumerable.Range(0, 10).Select(i => new bagControl.bagsClass { rId2 = i == 8 ? 286 : 0 }).ToArray();
        Play.Run("click Canvas openingBag", "click Canvas/bagUI getItemBag 0");
        Assert.True(Play.Find("Canvas/infoNoPlace").activeSelf);
        Assert.True(Play.Part<Image>("Canvas/bagUI/item0").enabled);

        // The same value now sits at index 1, and slot 0 yields one globalKrysztaly, so the index
        // that holds a roll decides the item. infoNoPlace is closed first.
        bag.cId = Enumerable.Range(0, 10).Select(i => new bagControl.bagsClass { rId2 = i == 1 ? 286 : 0 }).ToArray();
        Play.Run("click Canvas/infoNoPlace SetActive false", "click Canvas openingBag", "click Canvas/bagUI getItemBag 0");
        Assert.Equal(1, PlayerPrefs.GetInt("globalKrysztaly"));
        Assert.False(Play.Part<Image>("Canvas/bagUI/item0").enabled);
    }

    [Fact]
    public void TheChestBagHoldsTen()
    {
        // The chest bag fills all ten slots, and after all ten are taken closeBag hides it.
        Play.Start("Gra1", "click Canvas openBagChest");
        Assert.True(Enumerable.Range(0, 10).All(i => Play.Find("Canvas/bagChest/item" + i).activeSelf));
        for (int i = 0; i < 10; i++) Play.Run("click Canvas/bagChest getItemBag " + i);
        Play.Run("click Canvas/bagChest closeBag");
        Assert.False(Play.Find("Canvas/bagChest").activeSelf);
    }

    [Fact]
    public void BagScreenListsKindsWithCountsAndRemovesThem()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("lpFistyAll2", 1);
        PlayerPrefs.SetInt("lpApplesBag", 7);
        PlayerPrefs.SetInt("globalGwiazdki", 3);
        Play.Load("Gra1", "click Canvas openMyBag");
        // Slots follow the order fist, apples, stars, with counts in each slot's Text. Slot3 is
        // hidden and idAllItemsBag is 2 with three kinds listed.
        Assert.Equal("Fist2", Play.Part<Image>("Canvas/bagEquip/slots/slot0/ImageItem").sprite.name);
        Assert.Equal("FarmApple", Play.Part<Image>("Canvas/bagEquip/slots/slot1/ImageItem").sprite.name);
        Assert.Equal("7", Text("Canvas/bagEquip/slots/slot1/Text"));
        Assert.Equal("GemStar", Play.Part<Image>("Canvas/bagEquip/slots/slot2/ImageItem").sprite.name);
        Assert.False(Play.Find("Canvas/bagEquip/slots/slot3").activeSelf);
        Assert.Equal(2, dataItem.idAllItemsBag);

        // Removing the apples deletes lpApplesBag and moves GemStar up to slot1.
        Play.Run("click Canvas/bagEquip openUsePanel 1", "click Canvas/bagEquip removeItem", "click Canvas/bagEquip yesRemove");
        Assert.False(PlayerPrefs.HasKey("lpApplesBag"));
        Assert.Equal("GemStar", Play.Part<Image>("Canvas/bagEquip/slots/slot1/ImageItem").sprite.name);

        // Using the fist shows model/Horse/Fist2 and sets modifAttack to 7.
        Play.Run("click Canvas/bagEquip openUsePanel 0", "click Canvas/bagEquip useItem", "click Canvas/bagEquip yesUse");
        Assert.True(Play.Find("model/Horse/Fist2").activeSelf);
        Assert.Equal(7, dataItem.modifAttack);
    }

    [Fact]
    public void TradingPaysHorseshoesByTheSellersRule()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("lpApplesBag", 7);
        PlayerPrefs.SetInt("globalGwiazdki", 120);
        // Seller 0 buys apples at 2 horseshoes each. Nine right clicks stop at the 7 held, which
        // gives 14. The trade panel hides yesTrade until a count is picked.
        Play.Load("Gra1", "click Canvas idSellerChange 0", "click Canvas canTrade true", "click Canvas/bagEquip openUsePanel 0");
        Assert.True(Play.Part<Button>("Canvas/bagEquip/itemsPanelBag/back/optionsUse/trading").interactable);
        Play.Run("click Canvas/bagEquip tradeItem");
        Assert.False(Play.Find("Canvas/bagEquip/itemsPanelBag/back/Trade/yesTrade").activeSelf);
        for (int i = 0; i < 9; i++) Play.Run("click Canvas/bagEquip rightCount");
        Assert.Equal("7", Text("Canvas/bagEquip/itemsPanelBag/back/Trade/itemIM/nr"));
        Assert.Equal("14", Text("Canvas/bagEquip/itemsPanelBag/back/Trade/itemIMTrading/nr"));
        Play.Run("click Canvas/bagEquip yesTrade");
        Assert.Equal(14, PlayerPrefs.GetInt("globalPodkowy"));
        Assert.False(PlayerPrefs.HasKey("lpApplesBag"));

        // Stars are now in slot 0. Three right clicks offer 101 of the 120 for 10 horseshoes, and
        // one left click steps back to 51.
        Play.Run("click Canvas/bagEquip openUsePanel 0", "click Canvas/bagEquip tradeItem", "click Canvas/bagEquip rightCount", "click Canvas/bagEquip rightCount", "click Canvas/bagEquip rightCount");
        Assert.Equal("101", Text("Canvas/bagEquip/itemsPanelBag/back/Trade/itemIM/nr"));
        Assert.Equal("10", Text("Canvas/bagEquip/itemsPanelBag/back/Trade/itemIMTrading/nr"));
        Play.Run("click Canvas/bagEquip leftCount");
        Assert.Equal("51", Text("Canvas/bagEquip/itemsPanelBag/back/Trade/itemIM/nr"));
    }

    [Fact]
    public void GoodsGoToTheMageForChestsAndAChestOpensTheChestBag()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("lpWolfLeather", 100);
        // Seller 3 takes 100 wolf leather after two right clicks, gives 2 chests and deletes
        // lpWolfLeather. Using the chest slot opens the chest bag and spends one chest.
        Play.Load("Gra1", "click Canvas idSellerChange 3", "click Canvas canTrade true", "click Canvas/bagEquip openUsePanel 0",
            "click Canvas/bagEquip tradeItem", "click Canvas/bagEquip rightCount", "click Canvas/bagEquip rightCount", "click Canvas/bagEquip yesTrade");
        Assert.Equal(2, PlayerPrefs.GetInt("lpChestBag"));
        Assert.False(PlayerPrefs.HasKey("lpWolfLeather"));
        Assert.Equal("chest", Play.Part<Image>("Canvas/bagEquip/slots/slot0/ImageItem").sprite.name);
        Play.Run("click Canvas/bagEquip openUsePanel 0");
        Assert.True(Play.Find("Canvas/bagChest").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("lpChestBag"));
    }

    [Fact]
    public void PotionsGoToTheSlotAndRestoreHappinessOncePerTimer()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("saveRedPotsLow", 2);
        // Using the red potions from the bag moves them into the PotRed slot, which shows 2.
        Play.Load("Gra1", "click Canvas openMyBag", "click Canvas/bagEquip openUsePanel 0", "click Canvas/bagEquip useItem", "click Canvas/bagEquip yesUse");
        Assert.True(Play.Find("Canvas/PotRed/potLow").activeSelf);
        Assert.Equal("2", Text("Canvas/PotRed/potkiRedTXT"));
        var happy = Play.Part<Image>("Canvas/belkaZadowolenie/happy");

        // At full happiness the potion is not spent: the fill stays 1 and the count stays 2.
        Play.Run("click Canvas useRedPot 0");
        Assert.Equal(1, happy.fillAmount);
        Assert.Equal("2", Text("Canvas/PotRed/potkiRedTXT"));

        // With the fill at 0.2 and fullLive cleared, one potion adds 0.5 to reach 0.7. A second
        // use while the timer runs changes nothing.
        happy.fillAmount = 0.2f;
        dataItem.fullLive = false;
        Play.Run("click Canvas useRedPot 0");
        Assert.Equal(0.7f, happy.fillAmount, 4);
        Assert.Equal("1", Text("Canvas/PotRed/potkiRedTXT"));
        Play.Run("click Canvas useRedPot 0");
        Assert.Equal(0.7f, happy.fillAmount, 4);
        var timer = Play.Part<Image>("Canvas/PotRed/time");
        // After 2.1 s the timer reads 1 - 2.1 / 35 = 0.94. After 35 s more it is hidden and
        // potIsUse is cleared.
        Play.Run("wait 2.1");
        Assert.Equal(0.94f, timer.fillAmount, 3);
        Play.Run("wait 35");
        Assert.False(timer.gameObject.activeSelf);
        Assert.False(dataItem.potIsUse);
    }

    [Fact]
    public void TheChestOpensWithAKeyForTheRiderOnly()
    {
        Play.Start("Gra1", "enter chest Warlock");
        // When the rider reaches the chest without a key, Star3D stays in place.
        Assert.True(Play.Find("chest/Star3D").activeSelf);

        TextScale.instance.DodanieKeys(1);
        // The horse alone hides Star3D but keeps the key.
        Play.Run("enter chest model/Horse/horse");
        Assert.False(Play.Find("chest/Star3D").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("globalKeys"));

        // The rider with a key spends it, plays chest_open and switches to Camera4. It spawns
        // chestLight plus one of three rewards and raises lvlHorseSave to 2.
        Play.Run("enter chest Warlock");
        Assert.Equal(0, PlayerPrefs.GetInt("globalKeys"));
        Assert.True(Play.Part<Animation>("chest")["chest_open"].enabled);
        Assert.True(Play.Part<Camera>("Camera4").enabled);
        var reward = Play.Find("Spawned").transform.Cast<Transform>().Select(t => t.name).ToList();
        Assert.Contains("chestLight(Clone)", reward);
        Assert.True(reward.Contains("diamond(Clone)") || reward.Contains("podkowka(Clone)") || reward.Contains("potekJablko(Clone)"));
        Assert.Equal(2, PlayerPrefs.GetInt("lvlHorseSave"));

        TextScale.instance.DodanieKeys(1);
        // An open chest takes no second key until zamknij is clicked; after that it opens again.
        // Camera4 is off 5 s later.
        Play.Run("wait 1.5", "enter chest Warlock");
        Assert.Equal(1, PlayerPrefs.GetInt("globalKeys"));
        Play.Run("click chest zamknij", "wait 1.5", "enter chest Warlock");
        Assert.Equal(0, PlayerPrefs.GetInt("globalKeys"));
        Play.Run("wait 5");
        Assert.False(Play.Part<Camera>("Camera4").enabled);

        // Past 10 s of play the shot still sweeps from -100 to -80 degrees.
        TextScale.instance.DodanieKeys(1);
        Play.Run("click chest zamknij", "wait 2", "enter chest Warlock", "wait 2.35");
        // At 2.35 s the yaw is -90, halfway between -100 and -80, and eulerAngles reports it as
        // 270.
        Assert.Equal(270, Play.Find("Camera4").transform.localEulerAngles.y, 0);
    }

    [Fact]
    public void CountersAreShownSavedAndLoseTheirKeyAtZero()
    {
        Play.Start("Gra1");
        var ts = TextScale.instance;
        // Each Dodanie call adds to its counter and updates its text, and the values survive
        // reloading Gra1.
        ts.DodanieGwiazdek(3);
        ts.DodanieKrysztaly(2);
        ts.DodaniePodkowa(5);
        ts.DodanieKeys(1);
        ts.DodanieRune(4);
        Assert.Equal("3", Text("Canvas/equip/equipPodklad/starsTxt"));
        Assert.Equal("2", Text("Canvas/equip/equipPodklad/krysztalyTxt"));
        Assert.Equal("5", Text("Canvas/equip/equipRuneKey/podkowyTxt"));
        Assert.Equal("1", Text("Canvas/equip/equipPodklad/keysTXT"));
        Assert.Equal("4", Text("Canvas/equip/equipRuneKey/runeTXT"));
        Play.Load("Gra1");
        Assert.Equal("3", Text("Canvas/equip/equipPodklad/starsTxt"));
        // Removing a counter down to zero deletes its PlayerPrefs key and clears the matching
        // dataItem flag, for stars, wolf leather and chests alike.
        TextScale.instance.UsunGwiazdki(3);
        Assert.False(PlayerPrefs.HasKey("globalGwiazdki") || dataItem.blueStarSave);
        TextScale.instance.DodanieWolfLeather(2);
        TextScale.instance.UsunWolfLeather(2);
        Assert.False(PlayerPrefs.HasKey("lpWolfLeather") || dataItem.leatherSave);
        TextScale.instance.DodanieChest(1);
        TextScale.instance.UsunChest(1);
        Assert.False(PlayerPrefs.HasKey("lpChestBag") || dataItem.chestSave);
    }

    [Fact]
    public void ThePoolHandsOutItsOwnAndDestroysStrangers()
    {
        Play.Start("Gra1");
        var pool = ObjectPool.instance;
        // Five apples wait under ObjectPool at the start, since their count plus 5 is 10.
        Assert.Equal(10, Play.Find("ObjectPool").transform.Cast<Transform>().Count(t => t.name == "apple") + 5);
        var first = pool.GetObjectForType("apple", true);
        Assert.Equal("apple", first.name);
        Assert.Equal(new Vector3(1, 10, 0), new Vector3(first.transform.position.x, 10, 0));
        for (int i = 0; i < 4; i++) pool.GetObjectForType("apple", true);
        // With all five out, asking for a pooled apple gives null. Asking with false makes a new
        // copy whose name ends in _not_pooled.
        Assert.Null(pool.GetObjectForType("apple", true));
        var extra = pool.GetObjectForType("apple", false);
        Assert.Equal("apple(Clone)_not_pooled", extra.name);
        // A copy the pool did not make is destroyed, so after 0.03 s Unity's null check on it
        // gives false.
        pool.PoolObject(extra);
        Play.Run("wait 0.03");
        Assert.False(extra);
        // A returned apple is handed out again as the same object.
        pool.PoolObject(first);
        Assert.Same(first, pool.GetObjectForType("apple", true));

        // getVector sets where the next pooled object appears.
        pool.getVector = new Vector3(7, 1, 7);
        Assert.Equal(new Vector3(7, 1, 7), pool.GetObjectForType("bag", true).transform.position);
        Assert.Equal(40, Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name.StartsWith("Horsin") && ((GameObject)o).transform.parent == null));
    }

    [Fact]
    public void SpawnersPlaceStarsPumpkinsFlowersAndAHolly()
    {
        Play.Start("Gra1");
        // Only root objects are counted, so pooled copies parented under ObjectPool are left out.
        int Active(string name) { return Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == name && ((GameObject)o).transform.parent == null); }
        Assert.Equal(0, Active("Pumpkin"));
        // A pumpkin appears after 1 s, the first star by 3.1 s and a second by 6.2 s. By then
        // there are 99 flowers and one HollyBush.
        Play.Run("wait 1");
        Assert.Equal(1, Active("Pumpkin"));
        Play.Run("wait 2.1");
        Assert.Equal(1, Active("Star3D"));
        Play.Run("wait 3.1");
        Assert.Equal(2, Active("Star3D"));
        Assert.Equal(99, Play.Find("Flowers").transform.childCount);
        Assert.Single(Play.Find("Spawned").transform.Cast<Transform>(), t => t.name == "HollyBush(Clone)");
    }
}
