/*
 * Xunit tests drive the menu, intro and loading scenes through the Play helper and check scene
 * objects by hierarchy path, sound state and PlayerPrefs keys. Play.Start wipes objects and saved
 * prefs and then loads a scene. A test that needs prefs already in place therefore calls
 * Play.Fresh, sets its keys, and only then calls Play.Load. Play.Run carries on inside the current
 * scene. Each call returns only the console text printed during that call, and the assertions look
 * for "Exception" or "OpenURL" in it.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuFlowTests
{
    [Fact]
    public void IntroGoesThroughLoadingToTheMenuAfterThreeSeconds()
    {
        // Play.Load already runs a 0.034 s first frame, so after "wait 2.9" about 2.93 s have
        // passed and the intro must still be showing; the extra 0.3 s takes the clock past three
        // seconds.
        var output = Play.Start("Intro", "wait 2.9");
        Assert.Equal("Intro", Play.Scene);
        Play.Run("wait 0.3");
        Assert.Equal("Menu", Play.Scene);
        Assert.Equal("Click on a helping hand.", Play.Part<Text>("Canvas/panelTips/chooseTXT").text);
        // output holds only what Play.Start printed, so anything printed during the later Run is
        // not checked here.
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void MenuLabelsComeFromTheTableAndPanelsOpenOneAtATime()
    {
        Play.Start("Menu");
        // The expected label is read from chooseLanguage.chooseLang at index 50 rather than a
        // literal, so it matches whatever language the table currently holds.
        Assert.Equal(chooseLanguage.chooseLang[50], Play.Part<Text>("Canvas/panelTips/donateTXT").text);
        foreach (var open in new[] { "panelQuit", "panelTips", "panelDonate", "joystickPanel" })
        {
            // Every panel opens through a Canvas method named "<panel>Open", except joystickPanel,
            // whose opener is panelJoystickOpen.
            Play.Run("click Canvas " + (open == "joystickPanel" ? "panelJoystickOpen" : open + "Open"));
            foreach (var panel in new[] { "panelQuit", "panelTips", "panelDonate", "joystickPanel", "panelBtns" })
                Assert.Equal(panel == open, Play.Find("Canvas/" + panel).activeSelf);
            // The button sound is stopped first, so the isPlaying check after closing proves that
            // the close click itself started it.
            Play.Part<AudioSource>("SoundManager/buttons").Stop();
            Play.Run("click Canvas/" + open + "/btnClose offParents");
            Assert.False(Play.Find("Canvas/" + open).activeSelf);
            Assert.True(Play.Part<AudioSource>("SoundManager/buttons").isPlaying);
            // noQuit brings panelBtns back, so the next round opens its panel from the main
            // buttons again.
            Play.Run("click Canvas noQuit");
            Assert.True(Play.Find("Canvas/panelBtns").activeSelf);
        }
    }

    [Fact]
    public void DonationIsClearedOnANewDayOnly()
    {
        Play.Fresh();
        // Today's day number plus the flag means a donation was already made today, so the donate
        // button must load disabled.
        PlayerPrefs.SetInt("dayDonate", DateTime.Now.DayOfYear);
        PlayerPrefs.SetInt("isDonateSave", 1);
        Play.Load("Menu");
        Assert.False(Play.Part<Button>("Canvas/panelBtns/btnDonate").interactable);

        // DayOfYear % 365 + 1 always differs from today. Day 100 gives 101, day 365 gives 1 and
        // day 366 gives 2. This counts as a new day on load.
        PlayerPrefs.SetInt("dayDonate", DateTime.Now.DayOfYear % 365 + 1);
        PlayerPrefs.SetInt("WingsSave", 2);
        Play.Load("Menu");
        Assert.True(Play.Part<Button>("Canvas/panelBtns/btnDonate").interactable);
        // On a new day both the donation flag and WingsSave are removed, and dayDonate is
        // rewritten to today.
        Assert.False(PlayerPrefs.HasKey("isDonateSave") || PlayerPrefs.HasKey("WingsSave"));
        Assert.Equal(DateTime.Now.DayOfYear, PlayerPrefs.GetInt("dayDonate"));
    }

    [Fact]
    public void LanguageStepsSkippingTwoAndIsKeptForTheNextMenu()
    {
        Play.Start("Menu");
        // From a fresh start each click moves one step, skips 2, and wraps from 9 to 0, so the
        // tenth click lands on 1 again.
        var steps = new[] { 1, 3, 4, 5, 6, 7, 8, 9, 0, 1 };
        foreach (var expected in steps)
        {
            Play.Run("click Canvas/panelBtns/btnLanguage wybor");
            Assert.Equal(expected, PlayerPrefs.GetInt("chooseLanguageHorse"));
            Assert.Equal("flag" + expected, Play.Part<Image>("Canvas/panelBtns/btnLanguage/flag").sprite.name);
        }
        Assert.Equal("Klinknij pomocną dłoń.", Play.Part<Text>("Canvas/panelTips/chooseTXT").text);
        // Play.Load keeps PlayerPrefs, so the saved index 1 must come back with both its label and
        // its flag sprite.
        Play.Load("Menu");
        Assert.Equal("Klinknij pomocną dłoń.", Play.Part<Text>("Canvas/panelTips/chooseTXT").text);
        Assert.Equal("flag1", Play.Part<Image>("Canvas/panelBtns/btnLanguage/flag").sprite.name);
    }

    [Fact]
    public void JoystickToggleIsSavedAndMakesTheGameStickDynamic()
    {
        Play.Start("Menu", "click Canvas panelJoystickOpen");
        Assert.Equal(chooseLanguage.chooseLang[51], Play.Part<Text>("Canvas/joystickPanel/joyTXT").text);
        // The toggle is stored as the presence of joystickSave, not its value. The label moves
        // from table entry 51 to entry 52.
        Play.Run("click Canvas changeJoustick");
        Assert.True(PlayerPrefs.HasKey("joystickSave"));
        Assert.Equal(chooseLanguage.chooseLang[52], Play.Part<Text>("Canvas/joystickPanel/joyTXT").text);
        Play.Load("Gra1");
        Assert.True(Play.Part<EasyJoystick>("Move_Turn_Joystick").DynamicJoystick);

        // A second toggle in a newly loaded menu deletes the key, and Gra1 then loads with a fixed
        // stick.
        Play.Load("Menu", "click Canvas panelJoystickOpen", "click Canvas changeJoustick");
        Assert.False(PlayerPrefs.HasKey("joystickSave"));
        Play.Load("Gra1");
        Assert.False(Play.Part<EasyJoystick>("Move_Turn_Joystick").DynamicJoystick);
    }

    [Fact]
    public void RewardedAdPaysOnlyWhenFinished()
    {
        // The first ad click comes before any result has been queued with ReadyForTest, and it
        // must leave the prefs untouched and the panel open.
        Play.Start("Menu", "click Canvas panelDonateOpen", "wait 0.03", "click Canvas/panelDonate/btnAd ShowRewardedAd");
        Assert.True(GoogleMobileAd.IsInited);
        Assert.False(PlayerPrefs.HasKey("WingsSave"));
        Assert.True(Play.Find("Canvas/panelDonate").activeSelf);

        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            // ReadyForTest sets the result the next show of "rewardedVideo" reports. Skipped and
            // Failed must pay nothing.
            Advertisement.ReadyForTest("rewardedVideo", result);
            Play.Run("click Canvas/panelDonate/btnAd ShowRewardedAd");
            Assert.False(PlayerPrefs.HasKey("WingsSave") || PlayerPrefs.HasKey("isDonateSave"));
        }

        Advertisement.ReadyForTest("rewardedVideo", ShowResult.Finished);
        Play.Run("click Canvas/panelDonate/btnAd ShowRewardedAd");
        // Only Finished pays: WingsSave 2 and isDonateSave 1. It also disables the donate button
        // and returns to the main buttons.
        Assert.Equal(2, PlayerPrefs.GetInt("WingsSave"));
        Assert.Equal(1, PlayerPrefs.GetInt("isDonateSave"));
        Assert.False(Play.Part<Button>("Canvas/panelBtns/btnDonate").interactable);
        Assert.True(Play.Find("Canvas/panelBtns").activeSelf);
        Assert.False(Play.Find("Canvas/panelDonate").activeSelf);
    }

    [Fact]
    public void PlayGoesThroughLoadingToTheGame()
    {
        // After 0.03 s the loading scene is active, and the game scene follows after another 0.03
        // s.
        Play.Start("Menu", "click Canvas playGame", "wait 0.03");
        Assert.Equal("loading_ToMenu", Play.Scene);
        Play.Run("wait 0.03");
        Assert.Equal("Gra1", Play.Scene);
    }

    [Fact]
    public void LeavingQuitsGoesToTheMenuAndLogsTheStudioPage()
    {
        // linczek prints an OpenURL line, and only its scheme prefix is checked.
        Assert.Contains("OpenURL: https://", Play.Start("Menu", "click Canvas linczek"));
        Play.Run("click Canvas quitGame");
        Assert.True(Engine.quitRequested);

        Play.Start("Gra1", "click Canvas/quitGame exit");
        Assert.True(Engine.quitRequested);
        // The flag is cleared by hand so that it does not stay set through the menu-return steps
        // that follow.
        Engine.quitRequested = false;
        Play.Run("click Canvas/quitGame toMenu", "wait 0.034");
        Assert.Equal("Menu", Play.Scene);
        // The in-game menu's toMenuBtnGo must also reach Menu within 0.034 s.
        Play.Load("Gra1", "click Menu toMenuBtnGo", "wait 0.034");
        Assert.Equal("Menu", Play.Scene);
    }
}

public class ScenesTests
{
    [Fact]
    public void EveryScenePlaysTenSecondsWithoutAnError()
    {
        // Each scene gets its own Play.Start, so a failure in one scene cannot leak state into the
        // next. Ten seconds of play must print neither "Exception" nor "Error".
        foreach (var scene in new[] { "Intro", "LoadingIntro", "loading_ToMenu", "Menu", "Gra1", "WinterScene", "Valley", "StartMenu", "BallShop", "SkyEffects" })
        {
            var output = Play.Start(scene, "wait 10");
            Assert.DoesNotContain("Exception", output);
            Assert.DoesNotContain("Error", output);
        }
    }
}
