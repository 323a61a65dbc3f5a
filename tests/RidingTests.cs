/*
 * These tests drive the Gra1 riding scene through Play with scripted steps (stick tilts, button
 * presses, clicks, waits). After each step they check which Horse animation clips are enabled,
 * which SoundManager sources play, and the speed pair the joystick reports. Some tests call
 * Play.Fresh, write PlayerPrefs keys such as changeAnimalId or WingsSave, and only then call
 * Play.Load, so the scene starts with those saved values. Statics such as ETPlayer.nrCamera are
 * set directly between steps so a check starts from a known state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RidingTests
{
    /// <summary>
    /// Every clip check goes through this Animation, so the Playing helper reads the enabled flag
    /// of the named state on the Horse model.
    /// </summary>
    static Animation Horse { get { return Play.Part<Animation>("model/Horse"); } }
    static bool Playing(string clip) { return Horse[clip].enabled; }
    static bool Sound(string name) { return Play.Part<AudioSource>("SoundManager/" + name).isPlaying; }

    [Fact]
    public void StickTiltPicksTheGaitAndLettingGoIdles()
    {
        Play.Start("Gra1", "stick 0 0.3", "wait 0.1");
        Assert.True(Playing("horse_walk") && Sound("walk"));
        // The speed pair steps with tilt: (60, 2) at 0.3 for walk, (80, 3) at 0.6 for trot, and
        // (60, 10) at full tilt for gallop.
        Assert.Equal(new Vector2(60, 2), EasyJoystick.instance.speed);
        var z = Play.Find("model").transform.position.z;
        // Proves the model moved forward during the 0.1 s walk, not only that the clip started.
        Assert.True(z > 0.05f);

        Play.Run("stick 0 0.6", "wait 0.1");
        Assert.True(Playing("horse_trot") && Sound("trot") && !Sound("walk"));
        Assert.Equal(new Vector2(80, 3), EasyJoystick.instance.speed);

        Play.Run("stick 0 1", "wait 0.1");
        Assert.True(Playing("horse_galloping") && Sound("gallop") && !Sound("trot"));
        Assert.Equal(new Vector2(60, 10), EasyJoystick.instance.speed);

        Play.Run("stick 0 0", "wait 0.1");
        Assert.False(Sound("gallop") || Sound("walk") || Sound("trot"));
        // Idle must play alongside one of two extra clips, and either one passes.
        Assert.True(Playing("horse_Idle") && (Playing("horse_sniff") || Playing("horse_looking_around")));
    }

    [Fact]
    public void BackwardTiltTrotsAndTheAnimalPlaysItsOwnClip()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("changeAnimalId", 2);
        Play.Load("Gra1", "stick 0 -0.5", "wait 0.1");
        // Tilting back half way enables the trot clip but plays the walk sound, and the trot sound
        // stays off.
        Assert.True(Playing("horse_trot") && Sound("walk") && !Sound("trot"));
        // With changeAnimalId 2, the cow under the Horse plays its own walk clip next to the horse
        // clip.
        Assert.True(Play.Part<Animation>("model/Horse/cow")["walk"].enabled);
        Assert.Equal(new Vector2(80, 3), EasyJoystick.instance.speed);
    }

    [Fact]
    public void GallopSpeedComesFromWingsOrSavedSpeeds()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("WingsSave", 1);
        Play.Load("Gra1", "stick 0 1", "wait 0.1");
        // With WingsSave set, full tilt gives (115, 14) instead of the plain gallop pair (60, 10).
        Assert.Equal(new Vector2(115, 14), EasyJoystick.instance.speed);

        PlayerPrefs.DeleteKey("WingsSave");
        Play.Load("Gra1", "stick 0 1", "wait 0.1");
        // The second load has no WingsSave key, yet the pair is still (115, 14), so the value
        // comes from what the first load left saved.
        Assert.Equal(new Vector2(115, 14), EasyJoystick.instance.speed);
    }

    [Fact]
    public void LettingGoDuringAJumpKeepsTheJump()
    {
        // The stick is released 0.1 s after the jump button, while the jump is still running.
        Play.Start("Gra1", "stick 0 1", "wait 0.1", "press Fire", "stick 0 0", "wait 0.1");
        Assert.True(Playing("horse_jump2"));
        Assert.False(Playing("horse_Idle"));
        Play.Run("wait 1.3");
        // After the jump ends, gallop resumes even though the stick now reads zero.
        Assert.True(Playing("horse_galloping"));
    }

    [Fact]
    public void ButtonsJumpEatRearAttackAndMute()
    {
        Play.Start("Gra1", "press Fire");
        Assert.True(Playing("horse_jump2"));
        // A jump from standing sets vertical velocity to exactly 5.
        Assert.Equal(5, Play.Part<Rigidbody>("model/Horse").velocity.y);
        Play.Part<Rigidbody>("model/Horse").velocity = Vector3.zero;
        Play.Run("press Fire");
        // The velocity is zeroed by hand first, so a second Fire during the jump adding nothing
        // leaves y at 0.
        Assert.Equal(0, Play.Part<Rigidbody>("model/Horse").velocity.y);
        Play.Run("wait 1.3");
        Assert.True(Playing("horse_Idle"));

        Play.Run("press Eat", "wait 0.6");
        Assert.True(Playing("horse_eating"));
        // The 2 s waits let each action end before the next button, so every clip check sees only
        // the newest action.
        Play.Run("wait 2", "press Rear", "wait 0.6");
        Assert.True(Playing("horse_rear_up"));

        Play.Run("wait 2", "click model Attack", "wait 0.6");
        Assert.True(Playing("horse_rear_up 2"));
        // During the attack the head collider and the Hit object are switched on, and 0.5 s later
        // the collider is off again.
        Assert.True(Play.Part<BoxCollider>("model/Horse/horse_BIP/horse Head").enabled);
        Assert.True(Play.Find("model/Horse/Hit").activeSelf);
        Play.Run("wait 0.5");
        Assert.False(Play.Part<BoxCollider>("model/Horse/horse_BIP/horse Head").enabled);

        Assert.True(Sound("muzyka"));
        Play.Run("press Muzyka");
        // Muzyka toggles: the first press stops and mutes the music source, the second brings it
        // back.
        Assert.True(!Sound("muzyka") && Play.Part<AudioSource>("SoundManager/muzyka").mute);
        Play.Run("press Muzyka");
        Assert.True(Sound("muzyka"));
    }

    [Fact]
    public void CameraStepsThroughThreeViews()
    {
        Play.Start("Gra1");
        // nrCamera is static and set to 0, so the three presses start from the first view.
        ETPlayer.nrCamera = 0;
        var main = Play.Part<Camera>("model/Horse/Main Camera");
        var second = Play.Part<Camera>("model/Horse/Main Camera2");
        Play.Run("press Kamera");
        Assert.True(second.enabled && !main.enabled);
        Assert.Equal(new Vector3(3.02f, 1.67f, 4f), second.transform.localPosition);
        Play.Run("press Kamera");
        Assert.Equal(new Vector3(0f, 7.53f, -4.8f), second.transform.localPosition);
        Play.Run("press Kamera");
        // The third press wraps back to the main camera at depth -2.
        Assert.True(main.enabled && !second.enabled);
        Assert.Equal(-2, main.depth);
    }

    [Fact]
    public void ArrowShowsOneAtATimeWhileArrowsLast()
    {
        Play.Start("Gra1", "press Arrow");
        Assert.True(Play.Find("Effect16Arrow").activeSelf);
        Assert.Equal("2", Play.Part<Text>("Canvas/Arrow/lpArrows").text);
        Play.Run("press Arrow");
        // A second press while the arrow shows leaves the saved count at 2, so no arrow is used.
        Assert.Equal(2, PlayerPrefs.GetInt("globalStrzalki"));

        ETPlayer.instance.DisableArrow();
        PlayerPrefs.SetInt("globalStrzalki", 0);
        Play.Run("press Arrow");
        // With no arrows left and the effect off, a press does not show it.
        Assert.False(Play.Find("Effect16Arrow").activeSelf);
    }

    [Fact]
    public void AppleButtonEatsOnlyWhenThereIsOne()
    {
        Play.Start("Gra1");
        var food = Play.Part<Image>("Canvas/belkaJedzenie/jedzenie");
        food.fillAmount = 0.5f;
        Play.Run("press Jablko");
        Assert.Equal(1, food.fillAmount);
        Assert.Equal(0, PlayerPrefs.GetInt("globalJablka"));
        food.fillAmount = 0.5f;
        Play.Run("press Jablko");
        // With no apples left, the bar stays at 0.5.
        Assert.Equal(0.5f, food.fillAmount);
    }

    [Fact]
    public void EscapeOpensTheQuitPanel()
    {
        Play.Start("Gra1", "key escape", "wait 0.03");
        Assert.True(Play.Find("Canvas/quitGame").activeSelf);
        // The quit panel text comes from the first entry of chooseLanguage.chooseLang.
        Assert.Equal(chooseLanguage.chooseLang[0], Play.Part<Text>("Canvas/quitGame").text);
    }

    [Fact]
    public void ButtonsOffOrNotForThisAnimalDoNothing()
    {
        Play.Fresh();
        PlayerPrefs.SetInt("changeAnimalId", 3);
        // Animal 3 must not rear up.
        Play.Load("Gra1", "press Rear", "wait 0.6");
        Assert.False(Playing("horse_rear_up"));

        // sterowanieONoff(false) turns the controls off, so Fire then starts no jump.
        JoystickEvent.instance.sterowanieONoff(false);
        Play.Run("press Fire");
        Assert.False(Playing("horse_jump2"));
    }
}
