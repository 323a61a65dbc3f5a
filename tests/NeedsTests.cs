/*
 * Tests of Gra1 cover the food, water and happiness bars and the systems around them: drain ticks,
 * slowdown, saving, eating, day parts, weather, experience, stock, potions and tips. The bars are
 * Canvas images read through small path helpers. Tests set fillAmount directly and advance time
 * with "wait" to watch each roughly two-second tick. Tests that need saved values call Play.Fresh,
 * set PlayerPrefs, then Play.Load. Play.Load keeps both prefs and dataItem statics, which is how
 * saved values and tips carry across a reload.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NeedsTests
{
    /// <summary>
    /// Bar looks the Image up again on every access. Because of that, Food, Water and Happy keep
    /// pointing at the live scene after Play.Load.
    /// </summary>
    static Image Bar(string path) { return Play.Part<Image>("Canvas/" + path); }
    static Image Food { get { return Bar("belkaJedzenie/jedzenie"); } }
    static Image Water { get { return Bar("belkaPicie/picie"); } }
    static Image Happy { get { return Bar("belkaZadowolenie/happy"); } }

    [Fact]
    public void EveryTwoSecondsFoodAndWaterFallAndHappinessFollows()
    {
        Play.Start("Gra1");
        // Bars start full, and one 2 s tick moves food 1 → 0.999, water 1 → 0.998 and happiness
        // 0.5 → 0.52. All are compared to 4 decimals.
        Happy.fillAmount = 0.5f;
        Play.Run("wait 2");
        Assert.Equal(0.999f, Food.fillAmount, 4);
        Assert.Equal(0.998f, Water.fillAmount, 4);
        Assert.Equal(0.52f, Happy.fillAmount, 4);

        // With water down at 0.2, the next tick takes happiness back down by 0.02, from 0.52 to
        // 0.5.
        Water.fillAmount = 0.2f;
        Play.Run("wait 2.1");
        Assert.Equal(0.5f, Happy.fillAmount, 4);

        Water.fillAmount = 1;
        // With water full again but checkFight set, happiness must neither rise nor fall on the
        // tick.
        SlupekJedzenie.instance.checkFight = true;
        Play.Run("wait 2.1");
        Assert.Equal(0.5f, Happy.fillAmount, 4);
    }

    [Fact]
    public void EmptyHappinessSlowsTheGallopAndBlinksUntilItRises()
    {
        Play.Start("Gra1");
        Happy.fillAmount = 0.01f;
        Food.fillAmount = 0.1f;
        // Happiness near empty with food at 0.1 must, after a tick and a full forward stick, give
        // speed (80, 3) and the trot animation instead of the gallop.
        Play.Run("wait 2", "stick 0 1", "wait 0.5");
        Assert.Equal(new Vector2(80, 3), EasyJoystick.instance.speed);
        Assert.True(Play.Part<Animation>("model/Horse")["horse_trot"].enabled);
        // The frame around the happiness bar must change colour within 0.2 s while blinking, and
        // the inner bar stays white.
        var frame = Bar("belkaZadowolenie");
        var blink = frame.color;
        Play.Run("wait 0.2");
        Assert.NotEqual(blink, frame.color);
        Assert.Equal(Color.white, Happy.color);

        // With food full, happiness recovers on the next tick, and the frame settles back to the
        // colour named by the mruganieZadowolenia component.
        Food.fillAmount = 1;
        Play.Run("wait 2");
        Assert.Equal(Play.Part<mruganieZadowolenia>("Canvas/belkaZadowolenie").A, frame.color);
        // The stick is eased to 0.5 and pushed back to 1, so the gallop is entered again at speed
        // (60, 10).
        Play.Run("stick 0 0.5", "wait 0.1", "stick 0 1", "wait 0.1");
        Assert.Equal(new Vector2(60, 10), EasyJoystick.instance.speed);
        Assert.True(Play.Part<Animation>("model/Horse")["horse_galloping"].enabled);
    }

    [Fact]
    public void BarsAreSavedOnLeavingAndTheNextGameStartsFromThem()
    {
        Play.Start("Gra1");
        Food.fillAmount = 0.3f; Water.fillAmount = 0.4f; Happy.fillAmount = 0.6f;
        // saveBars writes all three bars, and a reload must restore each one to 3 decimals.
        SlupekJedzenie.instance.saveBars();
        Play.Load("Gra1");
        Assert.Equal(0.3f, Food.fillAmount, 3);
        Assert.Equal(0.4f, Water.fillAmount, 3);
        Assert.Equal(0.6f, Happy.fillAmount, 3);
    }

    [Fact]
    public void EatingFillsByWhatIsAtHand()
    {
        // Inside the jedzonko trigger, pressing Eat and waiting 1.6 s must fill food from 0.5 to
        // 1.
        Play.Start("Gra1", "enter model/Horse/horse jedzonko");
        Food.fillAmount = 0.5f;
        Play.Run("press Eat", "wait 1.6");
        Assert.Equal(1, Food.fillAmount);
        // Staying in the trigger after eating hides that item's renderer and collider, while the
        // neighbouring jedzonko2 stays visible.
        Play.Run("stay model/Horse/horse jedzonko");
        Assert.False(Play.Part<Renderer>("jedzonko").enabled || Play.Part<Collider>("jedzonko").enabled);
        Assert.True(Play.Part<Renderer>("jedzonko2").enabled);
        // Each exit waits 1.5 s before the next item is entered.
        Play.Run("exit model/Horse/horse jedzonko", "wait 1.5");

        Play.Run("enter model/Horse/horse Flowers/kwiatek(Clone)");
        // A flower adds 0.2 to food, so 0.5 becomes 0.7, compared to 2 decimals.
        Food.fillAmount = 0.5f;
        Play.Run("press Eat", "wait 1.6");
        Assert.Equal(0.7f, Food.fillAmount, 2);
        Play.Run("exit model/Horse/horse Flowers/kwiatek(Clone)", "wait 1.5");

        // The drink trigger fills water to 1 the same way.
        Play.Run("enter model/Horse/horse Water/drink");
        Water.fillAmount = 0.5f;
        Play.Run("press Eat", "wait 1.6");
        Assert.Equal(1, Water.fillAmount);
    }

    [Fact]
    public void EatenFoodGrowsBackAtNight()
    {
        Play.Fresh();
        // A counter of 999 is just below the next day-part change. After 4.2 s the eaten item must
        // be back and the howl playing.
        PlayerPrefs.SetInt("dayTimeCounter", 999);
        Play.Load("Gra1");
        Play.Find("jedzonko").GetComponent<jedzenie>().offKwiatek();
        Play.Run("wait 4.2");
        Assert.True(Play.Part<Renderer>("jedzonko").enabled && Play.Part<Collider>("jedzonko").enabled);
        Assert.True(Play.Part<AudioSource>("SoundManager/woolfHowling").isPlaying);
    }

    [Fact]
    public void AMushroomMakesTheHorseKickAndTheCameraShake()
    {
        // Eating the mushroom starts the kick animation and sound. The camera is shaken off zero
        // at 0.3 s and must be back at zero 1 s later.
        Play.Start("Gra1", "enter model/Horse/horse grzybek", "press Eat", "wait 1.6");
        Assert.True(Play.Part<Animation>("model/Horse")["horse_kick"].enabled);
        Assert.True(Play.Part<AudioSource>("SoundManager/rear").isPlaying);
        Play.Run("wait 0.3");
        Assert.NotEqual(Vector3.zero, Play.Find("model/Horse/Main Camera").transform.localPosition);
        Play.Run("wait 1");
        Assert.Equal(Vector3.zero, Play.Find("model/Horse/Main Camera").transform.localPosition);
    }

    [Fact]
    public void PotionButtonDrinksOnlyWhenThereIsOne()
    {
        Play.Start("Gra1");
        Water.fillAmount = 0.5f;
        // The first Potek click spends the single starting potion, filling water and showing "0".
        // The second click, with none left, must leave water at 0.5.
        Play.Run("click model Potek");
        Assert.Equal(1, Water.fillAmount);
        Assert.Equal("0", Play.Part<Text>("Canvas/potki/potkiTxt").text);
        Water.fillAmount = 0.5f;
        Play.Run("click model Potek");
        Assert.Equal(0.5f, Water.fillAmount);
    }

    [Fact]
    public void DayPartsFollowTheSavedCounter()
    {
        Play.Fresh();
        // Each tick raises the counter by one, so 4.2 s takes 799 to 801. The skybox moves from
        // mat1 to mat2, and the ambient light and water horizon colour change with it.
        PlayerPrefs.SetInt("dayTimeCounter", 799);
        Play.Load("Gra1");
        var day = Play.Part<DzienNoc>("Directional Light");
        Assert.Equal(day.mat1, RenderSettings.skybox);
        Assert.Equal(0.6f, Play.Part<Light>("Directional Light").intensity);
        Play.Run("wait 4.2");
        Assert.Equal(day.mat2, RenderSettings.skybox);
        Assert.Equal(day.col2, RenderSettings.ambientLight);
        Assert.Equal(day.col5, Play.Part<Renderer>("Water/WaterSurface").material.properties["_horizonColor"]);
        Assert.Equal(801, PlayerPrefs.GetInt("dayTimeCounter"));

        // The counter crossing 1200 must give mat4, and crossing 1400 must bring mat1 back.
        PlayerPrefs.SetInt("dayTimeCounter", 1199);
        Play.Load("Gra1", "wait 4.2");
        Assert.Equal(Play.Part<DzienNoc>("Directional Light").mat4, RenderSettings.skybox);
        PlayerPrefs.SetInt("dayTimeCounter", 1399);
        Play.Load("Gra1", "wait 4.2");
        Assert.Equal(Play.Part<DzienNoc>("Directional Light").mat1, RenderSettings.skybox);
    }

    [Fact]
    public void WeatherComesByChanceWithRainOrSnow()
    {
        bool rained = false, dry = false;
        // Seeds 0–19 are tried until both a rainy and a dry start have been seen. Rain must always
        // come with its object and its sound.
        for (int seed = 0; seed < 20 && !(rained && dry); seed++)
        {
            UnityEngine.Random.InitState(seed);
            Play.Start("Gra1");
            if (Play.Find("Weather").activeSelf) { rained = true; Assert.True(Play.Find("Rain").activeSelf && Play.Part<AudioSource>("SoundManager/rain").isPlaying); }
            else dry = true;
        }
        Assert.True(rained && dry);

        // In the winter scene, the first seed that brings weather must show snowfall with no rain
        // sound. If no seed in the twenty does, the test fails.
        for (int seed = 0; seed < 20; seed++)
        {
            UnityEngine.Random.InitState(seed);
            Play.Start("WinterScene");
            if (!Play.Find("Weather").activeSelf) continue;
            Assert.True(Play.Find("Snowfall").activeSelf);
            Assert.False(Play.Part<AudioSource>("SoundManager/rain").isPlaying);
            return;
        }
        Assert.Fail("no snow");
    }

    [Fact]
    public void ExperienceIsDividedByLevelAndOverflowsIntoTheNext()
    {
        Play.Start("Gra1");
        // Exp is shown ×100, so 0.5 gives "+50 exp" and half a bar.
        SlupekJedzenie.instance.expUp(0.5f);
        Assert.Equal("+50 exp", Play.Part<Text>("Canvas/expTXTAnim").text);
        Assert.Equal(0.5f, Bar("belkaExp/exp").fillAmount, 4);
        // 0.5 + 0.75 = 1.25 overflows to level 2 with 0.25 left over.
        SlupekJedzenie.instance.expUp(0.75f);
        Assert.Equal("lvl 2", Play.Part<Text>("Canvas/PODKLAD/lvlHorse").text);
        Assert.Equal(0.25f, Bar("belkaExp/exp").fillAmount, 4);
        // At level 2 a gain is divided by the level: 0.25 + 0.5 / 2 = 0.5. Both the level and the
        // exp are saved.
        SlupekJedzenie.instance.expUp(0.5f);
        Assert.Equal(0.5f, Bar("belkaExp/exp").fillAmount, 4);
        Assert.Equal(2, PlayerPrefs.GetInt("lvlHorseSave"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("expSave"), 4);

        Play.Run("click GameControl statsPanelOn");
        Assert.Equal("lvl 2", Play.Part<Text>("Canvas/playerStats/lvlMod").text);
        // The stats panel shows exp against 200 at level 2, so 0.5 reads as "100/200".
        Assert.Equal("exp 100/200", Play.Part<Text>("Canvas/playerStats/exp").text);
        Assert.Equal(chooseLanguage.chooseLang[4] + "1.08", Play.Part<Text>("Canvas/playerStats/defenseMod").text);
        Assert.Equal(chooseLanguage.chooseLang[5] + "1", Play.Part<Text>("Canvas/playerStats/attackMod").text);
        Assert.Equal(chooseLanguage.chooseLang[6] + "10", Play.Part<Text>("Canvas/playerStats/speedMod").text);
        Play.Run("click GameControl statsPanelOff", "click GameControl miniMapBtn");
        Assert.False(Play.Find("Canvas/playerStats").activeSelf);
        Assert.True(Play.Find("Canvas/MiniMap").activeSelf);
        Play.Run("click GameControl miniMapBtn");
        Assert.False(Play.Find("Canvas/MiniMap").activeSelf);
    }

    [Fact]
    public void StockStartsWithThreeArrowsAndANewDayAddsThree()
    {
        // A fresh game starts with 3 arrows, 1 apple and 1 potion.
        Play.Start("Gra1");
        Assert.Equal("3", Play.Part<Text>("Canvas/Arrow/lpArrows").text);
        Assert.Equal("1", Play.Part<Text>("Canvas/applesPot/applesTxt").text);
        Assert.Equal("1", Play.Part<Text>("Canvas/potki/potkiTxt").text);
        // A reload on the same day keeps 3 arrows. A stored dayArrows of another day adds 3,
        // giving 6. A further reload must keep 6, which is saved in globalStrzalki.
        Play.Load("Gra1");
        Assert.Equal("3", Play.Part<Text>("Canvas/Arrow/lpArrows").text);
        PlayerPrefs.SetInt("dayArrows", DateTime.Now.DayOfYear % 365 + 1);
        Play.Load("Gra1");
        Assert.Equal("6", Play.Part<Text>("Canvas/Arrow/lpArrows").text);
        Play.Load("Gra1");
        Assert.Equal(6, PlayerPrefs.GetInt("globalStrzalki"));
    }

    [Fact]
    public void ATipShowsUntilItIsDoneAndNeverAfter()
    {
        // Tip 7 places the finger at (151, -175). offFingerNoSave hides it without marking
        // tipSave[7] as done.
        Play.Start("Gra1", "click Canvas changeFingerPos 7");
        var finger = Play.Find("Canvas/finger");
        Assert.True(finger.activeSelf);
        Assert.Equal(new Vector3(151f, -175f, 0), finger.transform.localPosition);
        Play.Run("click Canvas offFingerNoSave");
        Assert.False(finger.activeSelf || dataItem.tipSave[7]);

        // Gaining exp shows another tip at (-326, 176). Opening the stats panel completes it, and
        // after the reload that tip must not appear again.
        SlupekJedzenie.instance.expUp(0.1f);
        Assert.True(finger.activeSelf);
        Assert.Equal(new Vector3(-326f, 176f, 0), finger.transform.localPosition);
        Play.Run("click GameControl statsPanelOn");
        Assert.False(finger.activeSelf);
        Play.Load("Gra1");
        SlupekJedzenie.instance.expUp(0.1f);
        Assert.False(Play.Find("Canvas/finger").activeSelf);
    }
}
