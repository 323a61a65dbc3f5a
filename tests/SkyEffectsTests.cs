/*
 * These tests run the SkyEffects and StartMenu scenes and check that the sky clocks, the light and
 * camera effects, and the tap and button handlers behave as expected. OneDaySystem and DayCycle
 * keep their time in statics, which the tests read and set directly to jump to edge hours such as
 * midnight. GUI clicks at fixed screen points step hours and sky modules. Play.Find throwing
 * ArgumentException is used to prove an object was destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkyEffectsTests
{
    [Fact]
    public void TheOneDayClockTurnsTheSkyAndItsPanelShiftsHoursAndModules()
    {
        Play.Start("SkyEffects");
        Assert.Equal(28801, OneDaySystem.seconds);
        Play.Run("wait 2");
        Assert.Equal(28803, OneDaySystem.seconds);
        // 28803 seconds is 8 h, and 8/24 of 360 is 120 degrees, which matches the "Box Hours: 8"
        // label checked below.
        Assert.Equal(120, OneDaySystem.degrees);
        Assert.Equal(0.5f, OneDaySystem.currentSunIntensity, 3);
        Assert.Equal(0, OneDaySystem.currentMoonIntensity);
        Assert.True(Play.Part<Light>("Constellation/Sun").intensity > Play.Part<Light>("Constellation/Moon").intensity);
        Assert.True(Play.Find("SkyModules/module0").activeSelf);
        Assert.False(Play.Find("SkyModules/module1").activeSelf || Play.Find("SkyModules/module2").activeSelf);
        var angle = Play.Find("Constellation").transform.eulerAngles.z;
        Assert.InRange(angle, 1, 119);
        Assert.Contains("Box Hours: 8", GUI.Drawn());

        // A click at x 400 adds an hour, so 28803 becomes 32403.
        Play.Run("gui 400 140");
        Assert.Equal(28803 + 3600, OneDaySystem.seconds);
        // Two clicks at x 150 take two hours away: 32403 - 7200 = 25203, one hour before the
        // start.
        Play.Run("gui 150 140", "gui 150 140");
        Assert.Equal(28803 - 3600, OneDaySystem.seconds);
        Play.Run("gui 150 185");
        // Stepping back from module 0 lands on 2, so the modules wrap.
        Assert.Equal(2, OneDaySystem.activeSkyModule);
        Play.Run("wait 0.03");
        // The module objects switch one frame after the index changes, hence the short wait.
        Assert.True(Play.Find("SkyModules/module2").activeSelf && !Play.Find("SkyModules/module0").activeSelf);
        Play.Run("gui 400 185");
        // Stepping forward from 2 wraps to 0.
        Assert.Equal(0, OneDaySystem.activeSkyModule);

        OneDaySystem.seconds = 86399;
        Play.Run("wait 1.05");
        // One second past 86399 wraps to the start of the day, which is 0 or 1 depending on frame
        // timing.
        Assert.InRange(OneDaySystem.seconds, 0, 1);
    }

    [Fact]
    public void TheDayCycleStepsTheHourAndEasesTheSky()
    {
        DayCycle.daytime = 22;
        Play.Fresh();
        Play.Load("SkyEffects");
        // timeFactor 3600 makes each waited second advance one game hour, so 1.1 s steps 22 to 23
        // and then 23 to 0.
        Play.Find("DayCycle").GetComponent<DayCycle>().timeFactor = 3600;
        Play.Run("wait 0.5");
        Assert.Equal(0.5f, Play.Part<Light>("DayCycle/SunMoon/Moonlight").intensity);
        Assert.Equal(0, Play.Part<Light>("DayCycle/SunMoon/Sunlight").intensity);
        Assert.Equal("sky22h", RenderSettings.skybox.name);
        // At 22 h the skybox blend is already fully at 1.
        Assert.Equal(1, (float)RenderSettings.skybox.properties["_Blend"]);
        Play.Run("wait 1.1");
        Assert.Equal(23, DayCycle.daytime);
        Play.Run("wait 1.1");
        Assert.Equal(0, DayCycle.daytime);
        // At midnight moonlight rises from 0.5 to 0.6 and the skybox changes to sky0h.
        Assert.Equal(0.6f, Play.Part<Light>("DayCycle/SunMoon/Moonlight").intensity);
        Assert.Equal("sky0h", RenderSettings.skybox.name);
        var x = Play.Find("DayCycle/SunMoon").transform.eulerAngles.x;
        Play.Run("wait 2");
        // The sun and moon keep turning between hour steps, not only when the hour changes.
        Assert.NotEqual(x, Play.Find("DayCycle/SunMoon").transform.eulerAngles.x);

        // From 12h's 0 degrees to 11h's 345 the sky turns the short way back, not forward.
        DayCycle.daytime = 11;
        Play.Load("SkyEffects", "wait 0.1");
        Assert.InRange(Play.Find("DayCycle/SunMoon").transform.eulerAngles.x, 345, 359.9f);
    }

    [Fact]
    public void EffectsFlickerCycleBurstMoveTurnAndFace()
    {
        Play.Start("SkyEffects", "wait 1");
        var candle = Play.Part<Light>("Candle").color;
        Assert.InRange(candle.g, 0.7f, 1f);
        // The cookie light starts on cookie0 and moves to cookie1 after about 5 s in total.
        Assert.Equal("cookie0", Play.Part<Light>("Cookies").cookie.name);
        Assert.True(Play.Part<ParticleSystem>("Particles").isPlaying && Play.Part<AudioSource>("Particles").isPlaying);
        Play.Run("wait 4.1");
        Assert.Equal("cookie1", Play.Part<Light>("Cookies").cookie.name);
        Assert.NotEqual(candle, Play.Part<Light>("Candle").color);

        var motion = Play.Find("Motion").transform;
        Assert.InRange(motion.position.magnitude, 0.5f, 5.2f);
        // After 5.1 s the rotator has turned to between 225 and 240 degrees on y.
        Assert.InRange(Play.Find("Rotator").transform.eulerAngles.y, 225, 240);
        var wings = Play.Find("Wings").transform.localEulerAngles;
        Assert.Equal(10, wings.x, 2);
        Assert.InRange(wings.y, 0, 40.01f);

        var cam = Play.Find("Main Camera").transform;
        cam.position = new Vector3(0, 0, -10);
        cam.rotation = Quaternion.Euler(0, 30, 0);
        Play.Run("wait 0.03");
        // The billboard copies the camera's rotation exactly.
        Assert.Equal(cam.eulerAngles, Play.Find("Billboard").transform.eulerAngles);
        // The billboard canvas faces the camera at y 180, with the camera set at z -10.
        Assert.Equal(180, Play.Find("BillboardCanvas").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void ABulletFliesTwoSecondsAndIsGone()
    {
        Play.Start("SkyEffects", "wait 1");
        // After 1 s the bullet has gone between 0.8 and 0.9 along z.
        Assert.InRange(Play.Find("Bullet").transform.position.z, 0.8f, 0.9f);
        Play.Run("wait 1.1");
        // After 2 s in total the bullet is destroyed, so Find throws.
        Assert.Throws<System.ArgumentException>(() => Play.Find("Bullet"));
    }

    [Fact]
    public void CutSceneCamerasTakeOverAndGiveBack()
    {
        Play.Start("SkyEffects", "click Camera3 StartCoroutine Camera3Active", "wait 2.05");
        Assert.True(Play.Part<Camera>("Camera3").enabled);
        // While active, camera 3 sits at depth 5 above the others, with both fades off.
        Assert.Equal(5, Play.Part<Camera>("Camera3").depth);
        Assert.False(Play.Part<Camera>("Camera1").enabled || Play.Part<Camera>("Camera2").enabled);
        Assert.False(Play.Find("Fade1").activeSelf || Play.Find("Fade2").activeSelf);
        Play.Run("wait 4");
        Assert.False(Play.Part<Camera>("Camera3").enabled);
        // After the cut, camera 3 drops to depth -3 and camera 1 plus its fade take over.
        Assert.Equal(-3, Play.Part<Camera>("Camera3").depth);
        Assert.True(Play.Part<Camera>("Camera1").enabled && Play.Find("Fade1").activeSelf);
        Assert.False(Play.Part<Camera>("Camera2").enabled);

        Play.Run("click Camera5 StartCoroutine Camera5Active", "wait 2.05");
        Assert.Equal(5, Play.Part<Camera>("Camera5").depth);
        Play.Run("wait 4");
        // Camera 5 gives back at depth -6, not -3.
        Assert.Equal(-6, Play.Part<Camera>("Camera5").depth);
    }

    [Fact]
    public void ATapDestroysThePickedObjectAndSpawnsAnEnemyOnTop()
    {
        Play.Start("StartMenu", "tap Cube1", "wait 0.03");
        Assert.Throws<System.ArgumentException>(() => Play.Find("Cube1"));
        var enemy = Play.Find("Enemy(Clone)");
        // The enemy spawns at the tapped cube's place, 0.5 up and 0.6 along z.
        Assert.Equal(0.6f, enemy.transform.position.z, 3);
        Assert.Equal(0.5f, enemy.transform.position.y, 3);
        Play.Run("tap Cube0");
        // Each tap adds one more root-level Enemy(Clone), giving two after two taps.
        Assert.Equal(2, UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects().Count(g => g.name == "Enemy(Clone)"));
    }

    [Fact]
    public void OnWindowsTheKeysDriveTheHiddenStick()
    {
        Play.Start("StartMenu", "axis Vertical 1", "wait 1");
        // On the default platform the Vertical axis moves nothing.
        Assert.Equal(Vector3.zero, Play.Find("Player").transform.position);
        Play.Run("platform WindowsPlayer", "wait 1");
        Assert.False(Play.Part<EasyJoystick>("Move_Turn_Joystick").visible);
        // On Windows the joystick is hidden, and the axis drives the player about 2 units in 1 s.
        Assert.InRange(Play.Find("Player").transform.position.z, 1.8f, 2.1f);
    }

    [Fact]
    public void ReleasingAButtonGoesToStartMenu()
    {
        Play.Start("StartMenu", "tap Cube0");
        // Creates a Fire button so the release step has a target. Releasing it destroys the tapped
        // Cube0.
        new GameObject("Fire", typeof(EasyButton));
        Play.Run("release Fire", "wait 0.03");
        Assert.Throws<System.ArgumentException>(() => Play.Find("Cube0"));
        Play.Run("release Exit", "wait 0.03");
        // Releasing Exit reloads StartMenu, which brings Cube0 back.
        Assert.Equal("StartMenu", Play.Scene);
        Assert.True(Play.Find("Cube0").activeSelf);
    }

    [Fact]
    public void HelpersHideOnAnEventAndTakeTheirSiblingPlace()
    {
        Play.Start("SkyEffects", "click AnimatedThing offObject");
        Assert.False(Play.Find("AnimatedThing").activeSelf);
        Assert.Equal(0, Play.Find("Panels/third").transform.GetSiblingIndex());
        Play.Run("click Panels/third change 2");
        Assert.Equal(2, Play.Find("Panels/third").transform.GetSiblingIndex());
    }
}

public class TouchReloadTests
{
    [Fact]
    public void AfterGoingBackToStartMenuATapSpawnsOneEnemy()
    {
        Play.Start("StartMenu", "release Exit", "wait 0.03", "tap Cube0");
        // Assert.Single requires exactly one root Enemy(Clone) after the return to StartMenu, so
        // one tap spawns one enemy after the reload.
        Assert.Single(UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects(), g => g.name == "Enemy(Clone)");
    }
}
