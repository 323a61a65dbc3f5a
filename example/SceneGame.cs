/*
 * Builds the layout the game scenes share. Game runs one fixed order of helpers, among them
 * Sounds, Canvas, Shop, Bags, Horse, Rider, Quests and Pool. Along the way it fills scripts'
 * fields with the objects, sprites, prefabs and item tables they read. Two flags taken from the
 * scene name choose the per-scene parts. Several tables must line up with each other: the shop's
 * wearables with the horse's fist, horn, hat, glasses and tattoo slots, and the loot, price and
 * reward arrays index by index. Some fields with fixed names are set by reflection, so those names
 * must exist on the scripts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game scenes (Gra1, WinterScene, Valley) share this setup, with the differences their scripts
/// test: the maze and five sellers in Gra1, the riding quest panel elsewhere, the snow, two sellers,
/// the dome and the statue in WinterScene.
/// </summary>
public static partial class Scenes
{
    /// <summary>
    /// Any scene other than Gra1 and WinterScene, such as Valley, takes the paths both flags leave
    /// off: no maze, no traders, no seller canvases, Rain rather than Snowfall, and the Riding
    /// panel.
    /// </summary>
    static void Game(string scene)
    {
        bool gra1 = scene == "Gra1", winter = scene == "WinterScene";
        Sounds();
        // The music plays on awake in the game scenes.
        C<AudioSource>("SoundManager/muzyka").Play();
        O("Language", typeof(chooseLanguage));

        // The dungeon with its change trigger, fire, burst and cyclone.
        var change = Tagged(O("Dungeon/animalChange", typeof(BoxCollider)), "animalChange");
        O("Dungeon/animalChange/Fire Cloud", typeof(ParticleSystem));
        O("Dungeon/animalChange/Fire Burst", typeof(ParticleSystem));
        O("Dungeon/animalChange/Cyclone", typeof(ParticleSystem));
        O("Dungeon", typeof(BoxCollider));
        var fx = change.AddComponent<changeFX>();
        var dungeon = C<dungeonControler>("DungeonControl");
        // The controller gets the same changeFX instance that sits on the change trigger.
        dungeon.zmiana = fx;
        dungeon.runeIco = O("Canvas/runeIco", typeof(Image));

        Canvas(scene);
        var bag = C<bagEquipOK>("Canvas/bagEquip");
        O("Canvas/bagEquip", typeof(setHierarhyPos));
        // Slots run from slot0 to slotN, where N is dataItem.nrSlotsInBag, so the array holds N +
        // 1 objects. Each slot has an ImageItem image and a Text child.
        bag.itemsAllGO = Enumerable.Range(0, dataItem.nrSlotsInBag + 1).Select(i =>
        {
            var slot = O("Canvas/bagEquip/slots/slot" + i, typeof(Image), typeof(Button));
            C<Image>(slot, "ImageItem");
            C<Text>(slot, "Text");
            return slot;
        }).ToArray();
        // various and variousPrice are parallel arrays. An item's id is its index, and its price
        // sits at the same index, so potion_low is id 7 at 40 and chest is id 5 at 0. A new item
        // needs an entry in both arrays, or variousPrice[i] goes out of range.
        string[] various = { "FarmApple", "FarmPumpkin", "FarmCoco", "GoodsLeather", "GoodsTusk", "chest", "GemStar", "potion_low", "potion_high" };
        int[] variousPrice = { 4, 6, 8, 8, 10, 0, 5, 40, 80 };
        bag.Various = various.Select((n, i) => new bagEquipOK.itemsShop { nameItem = n, id = i, imageItem = S(n), priceAll = variousPrice[i] }).ToList();
        bag.toTradeImage = new List<Sprite> { S("coin"), S("chest") };
        var panel = "Canvas/bagEquip/itemsPanelBag/back/";
        foreach (var p in new[] { "Remove", "Trade", "Use" }) O(panel + p, typeof(Text));
        O(panel + "Remove/itemIM", typeof(Image));
        O(panel + "Remove/itemIM/nr", typeof(Text));
        O(panel + "Trade/itemIM", typeof(Image));
        O(panel + "Trade/itemIM/nr", typeof(Text));
        O(panel + "Trade/itemIMTrading", typeof(Image));
        O(panel + "Trade/itemIMTrading/nr", typeof(Text));
        O(panel + "Trade/nrinfo", typeof(Text));
        O(panel + "Trade/yesTrade", typeof(Button));
        O(panel + "Use/itemIM", typeof(Image));
        O(panel + "Use/itemIM/nr", typeof(Text));
        O(panel + "Use/itemIM/useImageFist/modifiers/attackModTXT", typeof(Text));
        O(panel + "Use/itemIM/useImageFist/modifiers/defenseModTXT", typeof(Text));
        O(panel + "Use/itemIM/UseImagePot", typeof(Image));
        O(panel + "optionsUse/use", typeof(Button));
        O(panel + "optionsUse/trading", typeof(Button));
        O(panel + "optionsUse/remove", typeof(Button));

        var ts = C<TextScale>("Canvas");
        // Nine item counts and nine fist entries start at zero. Tipsy gets one false flag for each
        // entry of dataItem.tipSave.
        ts.nrOfItems = Enumerable.Repeat(0, 9).ToList();
        ts.Tipsy = Enumerable.Repeat(false, dataItem.tipSave.Length).ToList();
        ts.fisty = new int[9];
        ts.idFist = new int[9];

        Shop();
        Bags();

        var needs = C<SlupekJedzenie>("GameControl");
        // wolfIco holds six sprite slots, all null, and nothing here fills them.
        needs.wolfIco = new Sprite[6];
        // The happy-bar script's happyBarBelka is the Image on its own object.
        C<mruganieZadowolenia>("Canvas/belkaZadowolenie").happyBarBelka = C<Image>("Canvas/belkaZadowolenie");

        var light = O("Directional Light", typeof(Light));
        var day = light.AddComponent<DzienNoc>();
        day.mat1 = M("skyAfternoon"); day.mat2 = M("skyEvening"); day.mat3 = M("skyNight"); day.mat4 = M("skyMorning");
        day.col1 = new Color(0.8f, 0.8f, 0.8f); day.col2 = new Color(0.6f, 0.5f, 0.4f); day.col3 = new Color(0.1f, 0.1f, 0.25f);
        day.col4 = new Color(0.6f, 0.6f, 0.7f); day.col5 = new Color(0.5f, 0.4f, 0.3f); day.col6 = new Color(0.3f, 0.5f, 0.7f);
        day.animalsIco = new[] { S("icoHorse"), S("icoElephant"), S("icoCow"), S("icoGoat") };
        O("Water/WaterSurface", typeof(MeshRenderer));
        Tagged(O("Water/drink", typeof(BoxCollider)), "picie");
        O("Water/splash", typeof(plusk), typeof(BoxCollider));
        // WinterScene gets Snowfall and every other game scene gets Rain, so each scene has only
        // one of the two.
        O(winter ? "Snowfall" : "Rain", typeof(ParticleSystem));
        O("Weather/clouds", typeof(ParticleSystem));

        Horse();
        Rider();

        // Camera4 starts with its camera disabled, as Main Camera2 does in Horse.
        O("Camera4", typeof(Camera), typeof(camera4)).GetComponent<Camera>().enabled = false;
        var chest = C<skrzynia>("chest");
        O("chest", typeof(BoxCollider));
        var chestAnim = C<Animation>("chest");
        Clip(chestAnim, "chest_open", 1);
        Clip(chestAnim, "chest_close", 1);
        O("chest/Star3D");
        // The chest, the spawner and the holly spawner all use the same Spawned object as their
        // Spawn.
        chest.Spawn = O("Spawned");
        chest.myPrefab = Prefab("chestLight");
        chest.diamond = Prefab("diamond");
        chest.podkowka = Prefab("podkowka");
        chest.potekJablko = Prefab("potekJablko");

        Quests(winter);
        Pool();

        var spawn = C<spawner>("Spawner");
        // The ten swap points lie on a diagonal, with swap(i+1) at (-90 + 20i, 0, 40 - 10i). So
        // swap1 sits at (-90, 0, 40) and swap10 at (90, 0, -50).
        var swaps = Enumerable.Range(1, 10).Select(i => O("SwapPoints/swap" + i).transform).ToArray();
        for (int i = 0; i < 10; i++)
        {
            swaps[i].position = new Vector3(-90 + 20 * i, 0, 40 - 10 * i);
            // spawner keeps these in fields named swap1 to swap10, set by name through reflection.
            // GetField with no flags finds only public fields, so each name must exist as a public
            // field.
            typeof(spawner).GetField("swap" + (i + 1)).SetValue(spawn, swaps[i]);
        }
        spawn.Spawn = O("Spawned");
        spawn.myPrefab = Prefab("Holly", h => Child(h, "trigger", typeof(BoxCollider), typeof(trigger_Holly)));
        var arrow = O("Effect16Arrow", typeof(WaypointController), typeof(Waypoint), typeof(BoxCollider));
        // The arrow's waypoints are the same ten transforms, in the same order as the swap fields.
        arrow.GetComponent<WaypointController>().waypoints = swaps;
        // spawnStars and pumpkinsSkalki share the Spawner object with spawner.
        C<spawnStars>("Spawner");
        C<pumpkinsSkalki>("Spawner");
        var flowers = C<spawnFlowers>("Flowers");
        flowers.Spawn = O("Flowers");
        // Flower prefabs carry the kwiatek tag, a MeshRenderer, a BoxCollider and jedzenie, the
        // same script the jedzonko food objects get.
        flowers.myPrefab = Prefab("kwiatek", f => { f.tag = "kwiatek"; f.AddComponent<MeshRenderer>(); f.AddComponent<BoxCollider>(); f.AddComponent<jedzenie>(); });
        var holly = C<spawnHolly>("HollySpawn");
        holly.Spawn = O("Spawned");
        holly.myPrefab = Prefab("HollyBush");

        // The world: food, water, a mushroom, trees, traders, entries, enemies, a ball.
        foreach (var food in new[] { "jedzonko", "jedzonko2" })
            Tagged(O(food, typeof(MeshRenderer), typeof(BoxCollider), typeof(jedzenie)), "jedzonko");
        Tagged(O("grzybek", typeof(MeshRenderer), typeof(BoxCollider)), "grzybek");
        Tagged(O("appleTree", typeof(MeshRenderer), typeof(BoxCollider)), "appleTree");
        Tagged(O("cocoTree", typeof(MeshRenderer), typeof(BoxCollider)), "cocoTree");
        // The traders each scene has a seller for: all in Gra1, the Farmer in WinterScene, none in the Valley.
        foreach (var trader in new[] { "Farmer", "mlynarz", "barber", "mag", "quest" }.Take(gra1 ? 5 : winter ? 1 : 0))
            O(trader, typeof(BoxCollider));
        O("enter_Ogrody", typeof(DoOgrodow), typeof(BoxCollider));
        O("enter_Skalki", typeof(DoOgrodow), typeof(BoxCollider));
        // Only Gra1 has the maze and its tagged entry.
        if (gra1)
        {
            O("Labirynt");
            Tagged(O("labiryntEntry", typeof(BoxCollider)), "labirynt");
        }
        Enemy("WOLF_0", 0, "STANDARD_WOLF_");
        Enemy("BOAR_3", 3, "BOAR_");
        Enemy("MUMMY_4", 4, "root01");
        O("triggerHorsin", typeof(BoxCollider));
        var ball = O("ball", typeof(MeshRenderer), typeof(Rigidbody), typeof(BoxCollider), typeof(pilka));
        var ballSkin = ball.AddComponent<pilkaMatGra>();
        // Fills Mat1 to Mat7 of the ball's skin script with the textures ball1 to ball7.
        SetTextures(ballSkin, "ball", 7);

        var stock = C<strzalkiOdlicz>("Canvas/Arrow");
        C<Text>("Canvas/Arrow/lpArrows");
        C<Text>("Canvas/applesPot/applesTxt");
        C<Text>("Canvas/potki/potkiTxt");

        // The joystick moves the model root, so the horse and everything under model move
        // together.
        var stick = C<EasyJoystick>("Move_Turn_Joystick");
        stick.moveTransform = O("model").transform;
        foreach (var b in new[] { "Fire", "Eat", "Rear", "Attack", "Kamera", "Arrow", "Muzyka", "Jablko" })
            O(b, typeof(EasyButton));
        O("Menu", typeof(toMenuBtn));
    }

    // The canvas: bars, counters, panels and notices the scripts find by path.
    static void Canvas(string scene)
    {
        O("Canvas/GameOver");
        C<Text>("Canvas/GameOver/HERE");
        C<Text>("Canvas/GameOver/home");
        // The GameOver diamond counter starts out showing 30.
        C<Text>("Canvas/GameOver/nrDiam").text = "30";
        O("Canvas/bagOpen");
        C<Text>("Canvas/bagOpen/TextNrBugs");
        foreach (var t in new[] { "equip/equipPodklad/starsTxt", "equip/equipPodklad/krysztalyTxt", "equip/equipPodklad/keysTXT",
            "equip/equipRuneKey/podkowyTxt", "equip/equipRuneKey/runeTXT", "equip/equipPodklad/lpApples",
            "equip/equipPodklad/lpCocos", "equip/equipPodklad/lpPumpkins" })
            C<Text>("Canvas/" + t);
        O("Canvas/infoNoHorse", typeof(Text));
        O("Canvas/PotRed/potLow", typeof(Image));
        O("Canvas/PotRed/potHigh", typeof(Image));
        O("Canvas/PotRed/potkiRedTXT", typeof(Text));
        O("Canvas/PotRed/time", typeof(Image));
        O("Canvas/infoNoPlace", typeof(setHierarhyPos));
        C<Text>("Canvas/infoNoPlace/noSpaceTxt");
        O("Canvas/infoBagFull", typeof(Text));
        O("Canvas/finger", typeof(RectTransform), typeof(Image));
        O("Canvas/dungeonNoRider", typeof(Text));
        O("Canvas/quitGame", typeof(Text), typeof(tabliczkiText));
        O("Canvas/wolfBar");
        C<Image>("Canvas/wolfBar/wolfBarDown");
        C<Image>("Canvas/wolfBar/icoWolf");
        O("Canvas/MiniMap", typeof(Image));
        C<Image>("Canvas/belkaExp/exp");
        C<Text>("Canvas/PODKLAD/lvlHorse");
        foreach (var t in new[] { "lvlMod", "defenseMod", "attackMod", "exp", "speedMod" })
            C<Text>("Canvas/playerStats/" + t);
        O("Canvas/expTXTAnim", typeof(Text));
        C<Image>("Canvas/belkaJedzenie/jedzenie");
        C<Image>("Canvas/belkaPicie/picie");
        C<Image>("Canvas/belkaZadowolenie/happy");
        O("Canvas/AnimalsIco", typeof(Image));
        C<Image>("Canvas/AnimalsIco/timeIcoAnimal");
        if (scene != "Gra1") O("Canvas/Riding");
        // Seller canvases are numbered from 0: CanvasSeller0 to CanvasSeller4 in Gra1,
        // CanvasSeller0 and CanvasSeller1 in WinterScene, none elsewhere. WinterScene thus has two
        // seller canvases but only the Farmer trader object from Game.
        int sellers = scene == "Gra1" ? 5 : scene == "WinterScene" ? 2 : 0;
        for (int i = 0; i < sellers; i++) O("CanvasSeller" + i, typeof(Text));
    }

    static void Shop()
    {
        var buy = "Canvas/ShopPanel/Buy/";
        O(buy + "speedModifiers", typeof(Text));
        O(buy + "modifiers/attackModTXT", typeof(Text));
        O(buy + "modifiers/defenseModTXT", typeof(Text));
        C<Text>("Canvas/ShopPanel/Buy/shopCoin/globalCoin");
        O(buy + "questionBuy");
        var shop = C<shopControl>(buy + "shop");
        // Six shop slots, slot0 to slot5, each with an ImageItem image and a Text child, laid out
        // like the bag's slots.
        shop.ItemsShopGO = Enumerable.Range(0, 6).Select(i =>
        {
            var slot = O(buy + "shop/slot" + i, typeof(Image), typeof(Button));
            C<Image>(slot, "ImageItem");
            C<Text>(slot, "Text");
            return slot;
        }).ToArray();
        Func<string, int, int, shopControl.itemsShop> item = (n, id, price) => new shopControl.itemsShop { nameItem = n, id = id, priceAll = price, imageItem = S(n) };
        shop.farmerShop = new List<shopControl.itemsShop> { item("FarmApple", 0, 2), item("potion", 1, 3) };
        // Smith prices rise by ten, from 10 for Fist0 to 90 for Fist8. The nine entries match the
        // nine Fist and RFist objects set up in Horse.
        shop.smithShop = Enumerable.Range(0, 9).Select(i => item("Fist" + i, i, (i + 1) * 10)).ToList();
        shop.barberShop = new[] { "hats", "glasses", "skins", "horns", "wings", "tattoos" }.Select((n, i) => item(n, i, 0)).ToList();
        shop.magShop = new List<shopControl.itemsShop> { item("arrow", 0, 5), item("potion_low", 1, 10), item("potion_high", 2, 20), item("fxMag", 3, 0) };
        // Each wearable list ends with a free Off entry after its priced ones. Hats 0 to 2 cost 15
        // with hatOff as id 3, and the 23 glasses cost 12 each with glassesOff as id 23.
        shop.hatItems = Enumerable.Range(0, 4).Select(i => item(i < 3 ? "hat" + i : "hatOff", i, i < 3 ? 15 : 0)).ToList();
        shop.glassesItems = Enumerable.Range(0, 24).Select(i => item(i < 23 ? "glasses" + i : "glassesOff", i, i < 23 ? 12 : 0)).ToList();
        shop.skinItems = Enumerable.Range(0, 6).Select(i => item("skin" + i, i, 20)).ToList();
        // Horns cost 25 × (i + 1), giving 25, 50, 75 and 100 before hornOff. Wings cost 50, 100
        // and 150 before wingsOff.
        shop.hornItems = Enumerable.Range(0, 5).Select(i => item(i < 4 ? "horn" + i : "hornOff", i, i < 4 ? 25 * (i + 1) : 0)).ToList();
        shop.wingIntems = Enumerable.Range(0, 4).Select(i => item(i < 3 ? "wings" + i : "wingsOff", i, i < 3 ? 50 * (i + 1) : 0)).ToList();
        // Tattoos are 36 unnamed entries, all with id 0. The first 35 cost 8 and the last is free,
        // and those 35 match the 35 tatoosTXT slots in Horse. The two fx items also share id 0, at
        // 60 each.
        shop.tattooItems = Enumerable.Range(0, 36).Select(i => item("", 0, i < 35 ? 8 : 0)).ToList();
        shop.fxItems = Enumerable.Range(0, 2).Select(i => item("", 0, 60)).ToList();
    }

    static void Bags()
    {
        // loot, chestWeights and bagWeights are parallel arrays. Entry i of loot gets rId1 from
        // chestWeights[i] and rId2 from bagWeights[i], so GoodsLeather gets 0 and 30. A new loot
        // name needs a value in both weight arrays.
        string[] loot = { "GemStar", "crystal", "key", "rune", "horseshoe", "applesPotions", "GoodsLeather", "GoodsTusk", "potion_low", "potion_high" };
        int[] chestWeights = { 30, 20, 10, 10, 30, 20, 0, 0, 20, 10 };
        int[] bagWeights = { 60, 20, 10, 15, 50, 40, 30, 20, 20, 10 };
        foreach (var name in new[] { "bagUI", "bagChest" })
        {
            var bag = C<bagControl>("Canvas/" + name);
            bag.itemSprite = loot.Select(S).ToArray();
            // Both bags share the same sprites and the same table, but bagChest has ten item slots
            // (item0 to item9) and bagUI has four.
            bag.itemGO = Enumerable.Range(0, name == "bagChest" ? 10 : 4).Select(i => O("Canvas/" + name + "/item" + i, typeof(Image), typeof(Button))).ToArray();
            bag.cId = loot.Select((n, i) => new bagControl.bagsClass { NameItem = n, rId1 = chestWeights[i], rId2 = bagWeights[i] }).ToArray();
        }
        // bagChest also gets setHierarhyPos, as bagEquip and infoNoPlace do.
        O("Canvas/bagChest", typeof(setHierarhyPos));
    }

    // The horse: the rider's mount, its clips and their events, cameras, triggers and what it wears.
    static void Horse()
    {
        var model = O("model");
        var horse = O("model/Horse", typeof(Animation), typeof(Rigidbody));
        var anim = horse.GetComponent<Animation>();
        // horse_eating passes 2 and every other clip passes 1.2. Only walk, trot, galloping and
        // Idle pass true as the fourth argument.
        foreach (var c in new[] { "horse_jump2", "horse_walk", "horse_trot", "horse_galloping", "horse_Idle", "horse_eating", "horse_rear_up",
            "horse_rear_up 2", "horse_death", "horse_kick", "horse_sniff", "horse_looking_around", "horse_getHit" })
            Clip(anim, c, c == "horse_eating" ? 2 : 1.2f, c == "horse_walk" || c == "horse_trot" || c == "horse_galloping" || c == "horse_Idle");
        Clip(anim, "horse_rear_up 1", 3, false, "jumpingAll@0.5", "changeAnimal@1.5", "animChangeTime@2.8");
        var je = horse.AddComponent<JoystickEvent>();
        je.btns = new GameObject[4];
        // The animals come in the order horse, elephant, cow, goat. Rider's animals and DzienNoc's
        // icons (icoHorse, icoElephant, icoCow, icoGoat) use the same order.
        je.animalsGO = new[] { horse, O("model/Horse/elephant", typeof(Animation)), O("model/Horse/cow", typeof(Animation)), O("model/Horse/goat", typeof(Animation)) };
        je.targetWolf = Tagged(O("model/Horse/targetWolf", typeof(CapsuleCollider)), "horsi");
        je.eyes = O("model/Horse/eyes");
        je.horseSkin = O("model/Horse/horseSkin", typeof(SkinnedMeshRenderer));
        // The game's skin textures sit one place behind the old shop's: its choice N shows "skin" + N.
        SetTextures(je.horseSkin.AddComponent<skoraMatGra>(), "skin", 6, -1);
        O("model/Horse/horse_BIP/horse Pelvis/target");
        Tagged(O("model/Horse/horse_BIP/horse Head", typeof(BoxCollider)), "glowa");
        // The horse's main body collider carries the Player tag along with both triggerFinger and
        // triggerShoes.
        Tagged(O("model/Horse/horse", typeof(BoxCollider), typeof(triggerFinger), typeof(triggerShoes)), "Player");
        Tagged(O("model/Horse/kopyto", typeof(BoxCollider)), "kopyto");
        Tagged(O("model/Horse/Main Camera", typeof(Camera), typeof(CameraShake)), "MainCamera");
        O("model/Horse/Main Camera2", typeof(Camera)).GetComponent<Camera>().enabled = false;
        O("model/Horse/Hit", typeof(ParticleSystem));
        O("model/Horse/Effect0", typeof(ParticleSystem));
        O("HolyAnimal", typeof(ParticleSystem));
        foreach (var part in new[] { "glasses", "Wings1", "Wings2", "tattoo" }) O("model/Horse/" + part, typeof(MeshRenderer));
        // There are nine Fist and RFist pairs, four horns and three hats, matching the shop's
        // priced entries of each kind.
        for (int i = 0; i < 9; i++) { O("model/Horse/Fist" + i); O("model/Horse/RFist" + i); }
        for (int i = 0; i < 4; i++) O("model/Horse/horn" + i);
        for (int i = 0; i < 3; i++) O("model/Horse/hats" + i);
        var player = model.AddComponent<ETPlayer>();
        player.wingsMAT = new[] { M("wings0"), M("wings1"), M("wings2") };
        // There are 23 glasses textures, glasses0 to glasses22, one for each priced glasses item.
        // tatoosTXT has 35 null slots, one per priced tattoo.
        player.glassesTXT = Enumerable.Range(0, 23).Select(i => Tx("glasses" + i)).ToArray();
        player.tatoosTXT = new Texture[35];
    }

    /// <summary>
    /// Sets the public fields Mat1 to MatN by reflection, each to the texture named prefix + (i +
    /// offset). With count 6 and offset -1, Mat1 gets skin0 and Mat6 gets skin5. The script's type
    /// must have every MatN field up to count.
    /// </summary>
    static void SetTextures(MonoBehaviour script, string prefix, int count, int offset = 0)
    {
        for (int i = 1; i <= count; i++) script.GetType().GetField("Mat" + i).SetValue(script, Tx(prefix + (i + offset)));
    }

    static void Rider()
    {
        var rider = Tagged(O("Warlock", typeof(Animation), typeof(CapsuleCollider)), "konSkrzynia");
        var anim = rider.GetComponent<Animation>();
        // All nine clips pass 1, and only Idle2, Riding_Galloping_Horse2 and Standing_Free2 pass
        // true as the fourth argument.
        foreach (var c in new[] { "H_Warlock_Idle2", "H_Warlock_Riding_Galloping_Horse2", "H_Warlock_Jump", "H_Warlock_Rear", "H_Warlock_Attack",
            "H_Warlock_death_with_Horse", "H_Warlock_death_with_HorseRight", "H_Warlock_Dismounting", "Warlock_Standing_Free2" })
            Clip(anim, c, 1, c == "H_Warlock_Idle2" || c == "H_Warlock_Riding_Galloping_Horse2" || c == "Warlock_Standing_Free2");
        O("Warlock/canvasRiding", typeof(Image));
        var ride = rider.AddComponent<warlockRide>();
        ride.nextRide = C<Text>("Canvas/Ride/nextRide");
        ride.questionRide = O("Canvas/Ride/questionRide");
        ride.questPanelRide = O("Canvas/Ride/questionRide/questPanelRide", typeof(Text));
        ride.infoWait = O("Canvas/Ride/questionRide/infoWait", typeof(Text));
        ride.zegarBar = C<Image>("Canvas/Ride/zegarBar");
        // The timer bar starts empty.
        ride.zegarBar.fillAmount = 0;
        ride.nextBar = C<Image>("Canvas/Ride/nextBar");
        ride.icoQuest = C<Image>("Canvas/Ride/icoQuest");
        ride.btnOut = C<Button>("Canvas/Ride/btnOut");
        ride.podkowaUI = O("Canvas/Ride/podkowaUI");
        ride.starUI = O("Canvas/Ride/starUI");
        ride.keyUI = O("Canvas/Ride/keyUI");
        // The order matches JoystickEvent's animalsGO: horse, elephant, cow, goat.
        ride.animals = new[] { O("model/Horse").transform, O("model/Horse/elephant").transform, O("model/Horse/cow").transform, O("model/Horse/goat").transform };
    }

    static void Quests(bool winter)
    {
        var q = "Canvas/questy/";
        foreach (var p in new[] { "Quest/ok", "Quest/no", "Quest/repeat", "Quest/okDone/Image0", "Quest/okDone/Image1", "reward/ok2" }) O(q + p, typeof(Button));
        O(q + "Quest/questImage", typeof(Image));
        O(q + "Quest/questTXT", typeof(Text));
        O(q + "Quest/questNrTXT", typeof(Text));
        O(q + "reward", typeof(Text));
        O(q + "reward/nrCoins", typeof(Text));
        O(q + "reward/nrExp", typeof(Text));
        O(q + "reward/tabliczka/frameCoins", typeof(Image));
        O(q + "reward/tabliczka/frameExp", typeof(Image));
        if (winter)
        {
            // In WinterScene the statue's Rigidbody is kinematic, so physics forces do not move
            // it.
            O("Statue", typeof(Rigidbody)).GetComponent<Rigidbody>().isKinematic = true;
            O("Statue/triggerOfiara_mlynarz", typeof(BoxCollider));
            O("Dome", typeof(MeshRenderer));
        }
        var quest = C<questController>("Canvas/questy");
        string[] elems = { "crystal", "rune", "GoodsLeather", "GoodsTusk", "FarmApple", "FarmCoco", "FarmPumpkin", "GemStar", "key" };
        // Rewards grow with the index: coins are 2 + i, and exp cycles 1, 2, 3 through i % 3. So
        // crystal (i = 0) gives 2 coins and 1 exp, and key (i = 8) gives 10 coins and 3 exp.
        quest.listOfElems = elems.Select((n, i) => new questController.dataQuests { nameElem = n, idElem = i, SpriteElem = S(n), rewardCoins = 2 + i, rewardExp = 1 + i % 3 }).ToList();
    }

    static void Pool()
    {
        var pool = C<ObjectPool>("Pool");
        // Each fruit prefab gets a Rigidbody, and its BoxCollider child named trigger is tagged
        // with the given tag: appleTrig, cocoTrig or pumpkinTrig.
        Func<string, string, GameObject> fruit = (n, tag) => Prefab(n, f => { f.AddComponent<Rigidbody>(); Tagged(Child(f, "trigger", typeof(BoxCollider)), tag); });
        var entries = new List<ObjectPool.ObjectPoolEntry>();
        // Each entry pairs one prefab with its own count, from 2 for wolfsStandard and Holy Animal
        // up to 60 for Star3DHoly.
        Action<GameObject, int> add = (prefab, count) => entries.Add(new ObjectPool.ObjectPoolEntry { Prefab = prefab, Count = count });
        add(Prefab("HorsinFirst"), 10);
        add(Prefab("Horsin3Second"), 10);
        add(Prefab("Horsin2Third"), 20);
        add(Prefab("Star3D"), 20);
        add(Prefab("Star3DHoly"), 60);
        add(fruit("apple", "appleTrig"), 5);
        add(fruit("Coconut", "cocoTrig"), 5);
        add(fruit("Pumpkin", "pumpkinTrig"), 12);
        add(Prefab("bag", b => Tagged(b, "bag").AddComponent<BoxCollider>()), 10);
        add(Prefab("wolfsStandard"), 2);
        add(Prefab("Holy Animal"), 2);
        pool.Entries = entries.ToArray();
    }

    static void Enemy(string name, int id, string body)
    {
        var enemy = O(name, typeof(NavMeshAgent), typeof(Rigidbody), typeof(Animation), typeof(BoxCollider));
        // Enemies stand 5 apart along x by id: WOLF_0 at (20, 0, 20), BOAR_3 at (35, 0, 20) and
        // MUMMY_4 at (40, 0, 20).
        enemy.transform.position = new Vector3(20 + 5 * id, 0, 20);
        var anim = enemy.GetComponent<Animation>();
        foreach (var c in new[] { "run", "runBite", "idleNormal", "getHit2", "death" }) Clip(anim, c, 1, c == "run" || c == "idleNormal");
        Clip(anim, "standBite2", 1, true, "hitHorse@0.5");
        // The bite path is name/body/bite, for example WOLF_0/STANDARD_WOLF_/bite, so the body
        // argument must name an existing child.
        Tagged(O(name + "/" + body + "/bite", typeof(BoxCollider)), "biteHorse");
        Tagged(O(name + "/hitBox", typeof(BoxCollider)), "enemy");
        // wolfID carries the same id that sets the enemy's position.
        enemy.AddComponent<agentTarget>().wolfID = id;
    }
}
