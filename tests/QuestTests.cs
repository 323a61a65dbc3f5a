/*
 * Tests of Gra1 and WinterScene cover quests, the rider, the holy target, scene entries and the
 * dungeon animal change. Quests are driven by calling methods on the Canvas/questy object through
 * "click" commands. Quest and ride progress live in PlayerPrefs, so several tests set keys with
 * Play.Fresh first and then reload with Play.Load to check what was kept. Counts such as exp and
 * wait times are traced through fillAmount values and saved integers.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuestTests
{
    const string Quest = "Canvas/questy";
    /// <summary>
    /// Text returns the string on the Text component at that path.
    /// </summary>
    static string Text(string path) { return Play.Part<Text>(path).text; }

    [Fact]
    public void ADeliveryQuestIsRolledByLevelSavedAndPaid()
    {
        // At level 1, checkQuest 0 offers a delivery. questNrTXT carries a two-character prefix
        // before the count, which must be 6 to 10.
        Play.Start("Gra1", "click " + Quest + " SetActive true", "click " + Quest + " checkQuest 0");
        Assert.True(Play.Find(Quest + "/Quest/ok").activeSelf);
        int count = int.Parse(Text(Quest + "/Quest/questNrTXT").Substring(2));
        Assert.InRange(count, 6, 10);
        // Accepting saves questID and the count in questNrOfElems, and quitQuest closes the panel.
        Play.Run("click " + Quest + " yesQuest", "click " + Quest + " quitQuest");
        Assert.False(Play.Find(Quest).activeSelf);
        int id = PlayerPrefs.GetInt("questID");
        Assert.Equal(count, PlayerPrefs.GetInt("questNrOfElems"));

        // Quest 4 with count + 2 apples in the bag is complete. expUp(1) at level 1 lifts the
        // horse to level 2 before the check.
        PlayerPrefs.SetInt("questID", 4);
        PlayerPrefs.SetInt("lpApplesBag", count + 2);
        Play.Load("Gra1");
        SlupekJedzenie.instance.expUp(1);
        Play.Run("click " + Quest + " SetActive true", "click " + Quest + " checkQuest 0");
        Assert.False(Play.Find(Quest + "/Quest/ok").activeSelf);
        Assert.True(Play.Find(Quest + "/Quest/okDone").activeSelf);
        // The reward for this quest is 12 coins or 120 exp.
        Assert.Equal("+ 12", Text(Quest + "/reward/nrCoins"));
        Assert.Equal("+ 120", Text(Quest + "/reward/nrExp"));
        // Frame 1 selects the exp reward and turns its frame green.
        Play.Run("click " + Quest + "/reward SetActive true", "click " + Quest + " chooseFrame 1");
        Assert.Equal(Color.green, Play.Part<Image>(Quest + "/reward/tabliczka/frameExp").color);
        // Taking the reward removes count apples, leaving 2. The 120 exp is 1.2 divided by level
        // 2, giving 0.6 on the bar. The quest key is deleted and the panel closes.
        Play.Run("click " + Quest + " getReward");
        Assert.Equal(2, PlayerPrefs.GetInt("lpApplesBag"));
        Assert.Equal(0.6f, Play.Part<Image>("Canvas/belkaExp/exp").fillAmount, 3);
        Assert.False(PlayerPrefs.HasKey("questID"));
        Assert.False(Play.Find(Quest).activeSelf);

        // The statue's check may offer delivery; a new quest after it does not.
        TextScale.instance.DodanieWolfLeather(200);
        Play.Run("click " + Quest + " SetActive true", "click " + Quest + " checkQuest 1", "click " + Quest + " checkQuest 0");
        Assert.False(Play.Find(Quest + "/Quest/okDone").activeSelf);
    }

    [Fact]
    public void TheCountFollowsTheLevelBands()
    {
        // Each row holds a level followed by the lowest and highest allowed count. Level 30 gives
        // 20–34, and level 60 gives 35–59.
        foreach (var band in new[] { new[] { 30, 20, 34 }, new[] { 60, 35, 59 } })
        {
            Play.Fresh();
            PlayerPrefs.SetInt("lvlHorseSave", band[0]);
            Play.Load("Gra1", "click " + Quest + " SetActive true", "click " + Quest + " checkQuest 0");
            Assert.InRange(int.Parse(Text(Quest + "/Quest/questNrTXT").Substring(2)), band[1], band[2]);
        }
    }

    [Fact]
    public void TwoHundredLeathersLiftTheDomeForGood()
    {
        Play.Fresh();
        // 199 leathers fall short of the statue's 200, and one more makes the check pass.
        PlayerPrefs.SetInt("lpWolfLeather", 199);
        Play.Load("WinterScene", "click " + Quest + " SetActive true", "click " + Quest + " checkQuest 1");
        Assert.False(Play.Find(Quest + "/Quest/okDone").activeSelf);
        TextScale.instance.DodanieWolfLeather(1);
        Play.Run("click " + Quest + " checkQuest 1");
        Assert.True(Play.Find(Quest + "/Quest/okDone").activeSelf);
        // The reward removes the dome, frees the statue's rigidbody, deletes the leather count and
        // sets sacrificeSave. A reload must keep the dome and the statue trigger off.
        Play.Run("click " + Quest + " getReward");
        Assert.False(Play.Find("Dome").activeSelf);
        Assert.False(Play.Part<Rigidbody>("Statue").isKinematic);
        Assert.False(PlayerPrefs.HasKey("lpWolfLeather"));
        Assert.Equal(1, PlayerPrefs.GetInt("sacrificeSave"));
        Play.Load("WinterScene");
        Assert.False(Play.Find("Dome").activeSelf);
        Assert.False(Play.Find("Statue/triggerOfiara_mlynarz").activeSelf);
    }

    [Fact]
    public void TheRiderMountsFillsHisClockGivesAKeyAndWaits()
    {
        Play.Fresh();
        // Animal 3 with timeForAnimal at 0.996 is set before loading, so the rider first mounts
        // the goat and then, after about 2 s, moves onto the horse.
        PlayerPrefs.SetInt("changeAnimalId", 3);
        PlayerPrefs.SetFloat("timeForAnimal", 0.996f);
        Play.Load("Gra1", "enter Warlock model/Horse/kopyto");
        Assert.True(Play.Find("Warlock/canvasRiding").activeSelf);
        Play.Run("click Warlock choosedRide");
        Assert.True(Play.Find("Canvas/Ride/questionRide/questPanelRide").activeSelf);
        Play.Run("click Warlock btnYes");
        Assert.True(warlockRide.instance.Riding && dataItem.warlockRide);
        Assert.Equal(Play.Find("model/Horse/goat").transform, warlockRide.instance.transform.parent);
        Play.Run("wait 2.1");
        Assert.Equal(Play.Find("model/Horse").transform, warlockRide.instance.transform.parent);
        var clock = Play.Part<Image>("Canvas/Ride/zegarBar");
        // The clock fills on movement: 2.1 s at full stick gives 0.008, and 2 s at 0.2 stick adds
        // only 0.002.
        Play.Run("stick 0 1", "wait 2.1");
        Assert.Equal(0.008f, clock.fillAmount, 3);
        Play.Run("stick 0 0.2", "wait 2");
        Assert.Equal(0.010f, clock.fillAmount, 3);
        TextScale.instance.DodanieGwiazdek(30);
        // Gaining 30 stars and calling btnRestart 0 lets the clock keep filling, from 0.010 to
        // 0.018.
        Play.Run("click Canvas btnRestart 0", "stick 0 1", "wait 2.1");
        Assert.Equal(0.018f, clock.fillAmount, 3);

        // Crossing full grants one key, shows keyUI and resets the clock to 0. About 2 s later the
        // saved wait stands at 398.
        clock.fillAmount = 0.9995f;
        Play.Run("wait 1.1");
        Assert.Equal(1, PlayerPrefs.GetInt("globalKeys"));
        Assert.True(Play.Find("Canvas/Ride/keyUI").activeSelf);
        Assert.Equal(0, clock.fillAmount);
        Play.Run("wait 2.05");
        Assert.Equal(398, PlayerPrefs.GetInt("oczekiwanieRide"));

        Play.Load("Gra1");
        // After reload the wait bar reads 398 / 400 = 0.995, and choosing a ride shows the wait
        // notice instead of the question.
        Assert.Equal(398 / 400f, Play.Part<Image>("Canvas/Ride/nextBar").fillAmount, 3);
        Play.Run("click Warlock choosedRide");
        Assert.True(Play.Find("Canvas/Ride/questionRide/infoWait").activeSelf);
    }

    [Fact]
    public void DismountingTakesTheRiderOffAfterTheAnimalsWait()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("changeAnimalId", 3);
        // Dismounting clears Riding at once, but the rider stays parented for about 0.8 s. After
        // that he no longer moves with the horse.
        Play.Load("Gra1", "click Warlock btnYes");
        Assert.Equal(Play.Find("model/Horse/goat").transform, warlockRide.instance.transform.parent);
        Play.Run("click model/Horse/goat/Warlock btnOutHorse", "wait 0.5");
        Assert.False(warlockRide.instance.Riding || dataItem.warlockRide);
        Assert.NotNull(warlockRide.instance.transform.parent);
        Play.Run("wait 0.3");
        Assert.Null(warlockRide.instance.transform.parent);
        var where = warlockRide.instance.transform.position;
        Play.Run("stick 0 1", "wait 2");
        Assert.Equal(where, warlockRide.instance.transform.position);
    }

    [Fact]
    public void TheHolyTargetMovesWhenReachedAndTheArrowFollows()
    {
        Play.Start("Gra1");
        // Swap point names are one-based while actualPick is zero-based, so pick 0 sits at swap1.
        var holly = Play.Find("Spawned").transform.Cast<Transform>().Single(t => t.name == "Holly(Clone)");
        int first = spawner.instance.actualPick;
        Assert.Equal(Play.Find("SwapPoints/swap" + (first + 1)).transform.position, holly.position);
        Assert.Equal(first, WaypointController.instance.nextWP);
        Play.Run("press Arrow", "wait 0.1");
        var arrow = Play.Find("Effect16Arrow").transform;
        var to = holly.position - arrow.position;
        // The arrow's rotation must point from itself to the holy target.
        Assert.Equal(Quaternion.LookRotation(to).eulerAngles, arrow.eulerAngles);

        Play.Run("enter Spawned/Holly(Clone)/trigger model/Horse/horse", "wait 0.03");
        // UnityEngine.Object converts to false once destroyed, so reaching the target must destroy
        // it.
        Assert.False(holly);
        Assert.False(Play.Find("Effect16Arrow").activeSelf);
        Assert.NotEqual(first, spawner.instance.actualPick);
        // Reaching it also moves the pick, leaves 49 root-level stars, plays the flame sound and
        // sets exp to 0.4.
        Assert.Equal(49, Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == "Star3DHoly" && ((GameObject)o).transform.parent == null));
        Assert.True(Play.Part<AudioSource>("SoundManager/flame").isPlaying);
        Assert.Equal(0.4f, Play.Part<Image>("Canvas/belkaExp/exp").fillAmount, 3);

        int next = WaypointController.instance.nextWP;
        // Touching the arrow advances nextWP by one, wrapping after 9 back to 0.
        Play.Run("enter Effect16Arrow model/Horse/horse");
        Assert.Equal((next + 1) % 10, WaypointController.instance.nextWP);
    }

    [Fact]
    public void EntriesOfferTravelWithEnoughCrystalsAndNotWhileRiding()
    {
        // Without crystals the entry shows no prompt. With 10, each entry shows its own table
        // label, entries 1 and 3 here.
        Play.Start("Gra1", "enter enter_Ogrody model/Horse/horse");
        Assert.False(Play.Find("Canvas/quitGame").activeSelf);
        TextScale.instance.DodanieKrysztaly(10);
        Play.Run("enter enter_Skalki model/Horse/horse");
        Assert.Equal(chooseLanguage.chooseLang[1], Text("Canvas/quitGame"));
        Play.Run("enter enter_Ogrody model/Horse/horse");
        Assert.Equal(chooseLanguage.chooseLang[3], Text("Canvas/quitGame"));

        // While riding, the entry gives no prompt and shows the no-rider notice instead.
        Play.Run("click Canvas/quitGame SetActive false", "click Warlock btnYes", "enter enter_Ogrody model/Horse/horse");
        Assert.False(Play.Find("Canvas/quitGame").activeSelf);
        Assert.True(Play.Find("Canvas/dungeonNoRider").activeSelf);
        Play.Run("click model/Horse/Warlock btnOutHorse");

        var food = Play.Part<Image>("Canvas/belkaJedzenie/jedzenie");
        food.fillAmount = 0.4f;
        // Travel goes through loading_ToMenu to Valley. It spends all 10 crystals and saves the
        // food bar as eatBarSave.
        Play.Run("enter enter_Ogrody model/Horse/horse", "click Canvas goToScene", "wait 0.03");
        Assert.Equal("loading_ToMenu", Play.Scene);
        Play.Run("wait 0.03");
        Assert.Equal("Valley", Play.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("globalKrysztaly"));
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("eatBarSave"), 3);

        Play.Run("enter enter_Skalki model/Horse/horse");
        Assert.Equal(chooseLanguage.chooseLang[2], Text("Canvas/quitGame"));
        Play.Run("click Canvas goToScene", "wait 0.1");
        Assert.Equal("Gra1", Play.Scene);
        // panelQuitOnOff 0 changes where goToScene leads, here to Menu.
        Play.Run("click Canvas panelQuitOnOff 0", "click Canvas goToScene", "wait 0.1");
        Assert.Equal("Menu", Play.Scene);
    }

    [Fact]
    public void TheCycloneChangesTheHorseIntoTheDungeonsAnimalAndBack()
    {
        // The rune icon shows only while the horse is inside the dungeon trigger.
        Play.Start("Gra1", "enter model/Horse/horse Dungeon");
        Assert.True(Play.Find("Canvas/runeIco").activeSelf);
        Play.Run("exit model/Horse/horse Dungeon");
        Assert.False(Play.Find("Canvas/runeIco").activeSelf);
        dataItem.idAnimal = 2;
        // With idAnimal 2 the change starts at once: the trigger's collider is off, the fire cloud
        // shows and the stick is disabled. After 2 s the cow shows and the horse skin hides, and
        // the stick returns a second later.
        Play.Run("enter model/Horse/horse Dungeon", "enter model/Horse/horse Dungeon/animalChange");
        Assert.Equal(2, JoystickEvent.instance.animalId);
        Assert.False(Play.Part<BoxCollider>("Dungeon/animalChange").enabled);
        Assert.True(Play.Find("Dungeon/animalChange/Fire Cloud").activeSelf);
        Assert.False(Play.Part<EasyJoystick>("Move_Turn_Joystick").enable);
        Play.Run("wait 2");
        Assert.True(Play.Find("model/Horse/cow").activeSelf);
        Assert.False(Play.Part<Renderer>("model/Horse/horseSkin").enabled);
        Play.Run("wait 1");
        Assert.True(Play.Part<EasyJoystick>("Move_Turn_Joystick").enable);
        // The burst, the end of the effects, the cow icon and the re-enabled collider follow at
        // the waits below, about 17 s in total.
        Play.Run("wait 5");
        Assert.True(Play.Find("Dungeon/animalChange/Fire Burst").activeSelf);
        Play.Run("wait 4.6");
        Assert.False(Play.Find("Dungeon/animalChange/Fire Cloud").activeSelf || Play.Find("Dungeon/animalChange/Cyclone").activeSelf);
        Assert.True(Play.Find("Canvas/AnimalsIco").activeSelf);
        Assert.Equal("icoCow", Play.Part<Image>("Canvas/AnimalsIco").sprite.name);
        Play.Run("wait 4.6");
        Assert.True(Play.Part<BoxCollider>("Dungeon/animalChange").enabled);

        // A nearly full saved animal timer resumes the animal state on load. After 2.1 s the horse
        // is restored, the key is deleted and HolyAnimal shows for about 3 s.
        PlayerPrefs.SetFloat("timeForAnimal", 0.996f);
        Play.Load("Gra1");
        Assert.True(dungeonControler.instance.duringAnimal);
        Play.Run("wait 2.1");
        Assert.Equal(0, JoystickEvent.instance.animalId);
        Assert.False(PlayerPrefs.HasKey("timeForAnimal"));
        Assert.True(Play.Find("HolyAnimal").activeSelf);
        Play.Run("wait 3.1");
        Assert.False(Play.Find("HolyAnimal").activeSelf);
    }

    [Fact]
    public void NoChangeWhileRiding()
    {
        // While riding, the change trigger must leave animalId at 0 and show the no-rider notice.
        Play.Start("Gra1", "click Warlock btnYes", "enter model/Horse/horse Dungeon/animalChange");
        Assert.Equal(0, JoystickEvent.instance.animalId);
        Assert.True(Play.Find("Canvas/dungeonNoRider").activeSelf);
    }
}
