/*
 * Checks combat in Gra1. An enemy's hit box starts its chase, and the horse's targetWolf trigger
 * is where it bites. Hits from the horse's head drain the enemy bar until it dies and drops loot.
 * Bites that empty the happiness bar end in a game over that can be paid off with stars. Enemies
 * are addressed by scene names such as WOLF_0, BOAR_3 and MUMMY_4, and movement is judged by
 * distance to the origin.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests
{
    /// <summary>
    /// The horse's health in these fights is measured on the happiness bar.
    /// </summary>
    static Image Happy { get { return Play.Part<Image>("Canvas/belkaZadowolenie/happy"); } }

    [Fact]
    public void TouchingAnEnemyStartsItsChaseAndLeavingStopsIt()
    {
        Play.Start("Gra1", "enter model/Horse/horse WOLF_0/hitBox");
        var wolf = Play.Find("WOLF_0");
        // Entering the hit box switches on the NavMeshAgent, the run animation, the attack sound
        // and checkFight.
        Assert.True(wolf.GetComponent<NavMeshAgent>().enabled);
        Assert.True(wolf.GetComponent<Animation>()["run"].enabled);
        Assert.True(Play.Part<AudioSource>("SoundManager/woolfAtack").isPlaying);
        Assert.True(SlupekJedzenie.instance.checkFight);
        var start = Vector3.Distance(wolf.transform.position, Vector3.zero);
        Play.Run("wait 1");
        // One second of chasing brings the wolf more than 3 units closer to the origin.
        Assert.True(Vector3.Distance(wolf.transform.position, Vector3.zero) < start - 3);

        // When the wolf reaches targetWolf and the horse leaves the hit box, the chase stops. The
        // wolf idles, checkFight clears and wolfBar is hidden.
        Play.Run("enter WOLF_0 model/Horse/targetWolf", "exit model/Horse/horse WOLF_0/hitBox");
        Assert.False(wolf.GetComponent<NavMeshAgent>().enabled);
        Assert.True(wolf.GetComponent<Animation>()["idleNormal"].enabled);
        Assert.False(SlupekJedzenie.instance.checkFight);
        Assert.False(Play.Find("Canvas/wolfBar").activeSelf);

        // The horse breaking contact after it left the radar starts the chase again.
        var parked = Vector3.Distance(wolf.transform.position, Vector3.zero);
        Play.Run("exit WOLF_0 model/Horse/targetWolf", "wait 1");
        Assert.True(wolf.GetComponent<NavMeshAgent>().enabled);
        Assert.True(Vector3.Distance(wolf.transform.position, Vector3.zero) < parked - 3);
    }

    [Fact]
    public void ContactMakesItBiteByItsPowerOverDefence()
    {
        Play.Start("Gra1");
        SlupekJedzenie.instance.expUp(1);
        // After expUp(1), 1.6 s of biting leaves 1 - 0.014 / 2 * 2 / 0.08 = 0.825 happiness. The
        // boar's agent stays stopped while it bites.
        Play.Run("enter model/Horse/horse BOAR_3/hitBox", "enter BOAR_3 model/Horse/targetWolf");
        var boar = Play.Find("BOAR_3");
        Assert.True(boar.GetComponent<Animation>()["runBite"].enabled);
        Assert.True(boar.GetComponent<NavMeshAgent>().isStopped);
        Play.Run("wait 1.6");
        Assert.Equal(1 - 0.014f / 2 * 2 / (0.04f * 2), Happy.fillAmount, 3);
        Assert.True(Play.Part<AudioSource>("SoundManager/hit1").isPlaying);
    }

    [Fact]
    public void HeadHitsTakeHealthByAttackAndAtZeroItDiesWithLoot()
    {
        Play.Start("Gra1", "enter model/Horse/horse WOLF_0/hitBox");
        Play.Run("enter WOLF_0 \"model/Horse/horse_BIP/horse Head\"");
        Assert.True(Play.Find("Canvas/wolfBar").activeSelf);
        // One head hit drops the bar to 1 - 0.1 / 0.7 / 10, about 0.9857.
        Assert.Equal(1 - 0.1f / 0.7f / 10, Play.Part<Image>("Canvas/wolfBar/wolfBarDown").fillAmount, 4);

        // With modifAttack at 100 one hit kills. It plays the death animation, sets the exp bar to
        // 0.6 and puts a bag at (19, 0, 19). It also stops the attack sound and clears checkFight.
        dataItem.modifAttack = 100;
        Play.Run("enter WOLF_0 \"model/Horse/horse_BIP/horse Head\"");
        var wolf = Play.Find("WOLF_0");
        Assert.True(wolf.GetComponent<Animation>()["death"].enabled);
        Assert.Equal(0.6f, Play.Part<Image>("Canvas/belkaExp/exp").fillAmount, 3);
        Assert.Equal(new Vector3(19, 0, 19), Play.Find("bag").transform.position);
        Assert.False(Play.Part<AudioSource>("SoundManager/woolfAtack").isPlaying);
        Assert.False(SlupekJedzenie.instance.checkFight);

        // A hit on the body before it is gone gives nothing more.
        Play.Run("enter WOLF_0 \"model/Horse/horse_BIP/horse Head\"");
        Assert.Equal(0.6f, Play.Part<Image>("Canvas/belkaExp/exp").fillAmount, 3);
        Assert.Single(UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects(), g => g.name == "bag" && g.activeSelf);

        // Leaving targetWolf after death destroys the wolf a frame later.
        Play.Run("exit WOLF_0 model/Horse/targetWolf", "wait 0.03");
        Assert.False(wolf);
    }

    [Fact]
    public void AnAnimalHitsByAFixedAmountAndAMummyDropsTwoBags()
    {
        Play.Fresh();
        // With changeAnimalId 1 each head hit takes a fixed 0.4, so the bar reads 0.6 after one.
        // Three hits kill the mummy, which leaves two root bags.
        PlayerPrefs.SetInt("changeAnimalId", 1);
        Play.Load("Gra1", "enter model/Horse/horse MUMMY_4/hitBox", "enter MUMMY_4 \"model/Horse/horse_BIP/horse Head\"");
        Assert.Equal(0.6f, Play.Part<Image>("Canvas/wolfBar/wolfBarDown").fillAmount, 4);
        Play.Run("enter MUMMY_4 \"model/Horse/horse_BIP/horse Head\"", "enter MUMMY_4 \"model/Horse/horse_BIP/horse Head\"");
        int bags = 0;
        foreach (var o in Object.FindObjectsOfType(typeof(GameObject)))
            if (o.name == "bag" && ((GameObject)o).transform.parent == null) bags++;
        Assert.Equal(2, bags);
    }

    [Fact]
    public void BitesToZeroKillTheHorseAndContinueCostsThirtyStars()
    {
        // Three seconds of bites empty the bar. The horse plays its death animation, the time
        // scale drops to 0, GameOver shows and Fire is disabled.
        Play.Start("Gra1", "enter model/Horse/horse WOLF_0/hitBox", "enter WOLF_0 model/Horse/targetWolf", "wait 3");
        Assert.True(Play.Part<Animation>("model/Horse")["horse_death"].enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Play.Find("Canvas/GameOver").activeSelf);
        Assert.False(Play.Part<EasyButton>("Fire").enable);

        TextScale.instance.DodanieGwiazdek(29);
        // With 29 stars the continue fails: the star text turns red and GameOver stays, though
        // time runs again at scale 1.
        Play.Run("click Canvas btnRestart 0");
        Assert.Equal(Color.red, Play.Part<Text>("Canvas/GameOver/nrDiam").color);
        Assert.True(Play.Find("Canvas/GameOver").activeSelf);
        Assert.Equal(1, Time.timeScale);

        // Time is paused again, and 29 + 11 = 40 stars pay the 30, leaving 10. Happiness is full
        // again, Fire is on and the horse idles.
        Time.timeScale = 0;
        TextScale.instance.DodanieGwiazdek(11);
        Play.Run("click Canvas btnRestart 0");
        Assert.False(Play.Find("Canvas/GameOver").activeSelf);
        Assert.Equal(10, PlayerPrefs.GetInt("globalGwiazdki"));
        Assert.Equal(1, Happy.fillAmount);
        Assert.True(Play.Part<EasyButton>("Fire").enable);
        Assert.True(Play.Part<Animation>("model/Horse")["horse_Idle"].enabled);
        Assert.Equal(1, Time.timeScale);

        // Button 1 reloads Gra1 instead.
        Play.Run("click Canvas btnRestart 1", "wait 0.03");
        Assert.Equal("Gra1", Play.Scene);
        Assert.False(Play.Find("Canvas/GameOver").activeSelf);
    }

    [Fact]
    public void TheRiderFallsWithTheHorse()
    {
        Play.Start("Gra1", "click Warlock btnYes", "stick 0 1", "wait 1.1");
        // Killing the horse during a ride plays the rider's death animation and disables btnOut.
        JoystickEvent.instance.deathHorse();
        Assert.True(warlockRide.instance.GetComponent<Animation>()["H_Warlock_death_with_Horse"].enabled);
        Assert.False(Play.Part<Button>("Canvas/Ride/btnOut").interactable);
        // His clock stops with him, even when a continue without stars lets time run.
        var clock = Play.Part<Image>("Canvas/Ride/zegarBar");
        float filled = clock.fillAmount;
        Play.Run("click Canvas btnRestart 0", "wait 2.1");
        Assert.Equal(filled, clock.fillAmount);
        // With 30 stars the continue succeeds and the rider returns to H_Warlock_Idle2.
        TextScale.instance.DodanieGwiazdek(30);
        Play.Run("click Canvas btnRestart 0");
        Assert.True(warlockRide.instance.GetComponent<Animation>()["H_Warlock_Idle2"].enabled);
    }
}
