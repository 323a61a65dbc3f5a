/*
 * Checks the ball shop and how its choices carry into the Gra1 level: prices in horseshoes kept in
 * PlayerPrefs, which shop items show for a given balance, tag mappings, hoof kicks, splash sounds
 * and screen scaling. Each test either starts a scene directly or seeds PlayerPrefs between
 * Play.Fresh and Play.Load. It then drives the scene with step strings such as click, enter or
 * wait, and reads the saved keys and component state.
 */
using UnityEngine;
using Xunit;

public class BallShopTests
{
    /// <summary>
    /// Chosen ball and skin textures are told apart by the name of the main texture on the Renderer
    /// at the path.
    /// </summary>
    static string Texture(string path) { return Play.Part<Renderer>(path).material.mainTexture.name; }

    [Fact]
    public void BallTexturesCostThreeAndSkinsTenOnlyWhenDifferent()
    {
        Play.Fresh();
        // With 20 horseshoes, ball material 2 costs 3, leaving 17 in globalPodkowy and in
        // HorseshoesGlobal.
        PlayerPrefs.SetInt("globalPodkowy", 20);
        Play.Load("BallShop", "click Ball Material2");
        Assert.Equal("ball2", Texture("Ball"));
        Assert.Equal(17, PlayerPrefs.GetInt("globalPodkowy"));
        Assert.Equal("17", Play.Part<GUIText>("HorseshoesGlobal").text);
        Assert.Equal(2, PlayerPrefs.GetInt("materialPilki"));
        // Clicking the material already chosen charges nothing, so the balance stays 17.
        Play.Run("click Ball Material2");
        Assert.Equal(17, PlayerPrefs.GetInt("globalPodkowy"));

        // A skin costs 10, so 17 - 10 = 7, and materialSkory records choice 3.
        Play.Run("click HorseSkin Material3");
        Assert.Equal("skin3", Texture("HorseSkin"));
        Assert.Equal(7, PlayerPrefs.GetInt("globalPodkowy"));
        Assert.Equal(3, PlayerPrefs.GetInt("materialSkory"));

        // After a reload both choices are applied again, and in Gra1 they land on the ball and on
        // model/Horse/horseSkin.
        Play.Load("BallShop");
        Assert.Equal("ball2", Texture("Ball"));
        Assert.Equal("skin3", Texture("HorseSkin"));
        Assert.Equal("7", Play.Part<GUIText>("HorseshoesMenu").text);
        Play.Load("Gra1");
        Assert.Equal("ball2", Texture("ball"));
        Assert.Equal("skin3", Texture("model/Horse/horseSkin"));
    }

    [Fact]
    public void ItemsShowByTheHorseshoesHeld()
    {
        // The balances straddle each threshold: tak shows from 3, takStrzalka from 2, takSkora
        // from 10, and takPotek with takJablko from 1.
        foreach (var held in new[] { 0, 1, 2, 3, 10 })
        {
            Play.Fresh();
            PlayerPrefs.SetInt("globalPodkowy", held);
            Play.Load("BallShop");
            Assert.Equal(held >= 3, Play.Part<Renderer>("Shop/tak").enabled);
            Assert.Equal(held >= 2, Play.Part<Collider>("Shop/takStrzalka").enabled);
            Assert.Equal(held >= 10, Play.Part<Renderer>("Shop/takSkora").enabled);
            Assert.Equal(held >= 1, Play.Part<Renderer>("Shop/takPotek").enabled && Play.Part<Collider>("Shop/takJablko").enabled);
        }
    }

    [Fact]
    public void TagsMapTheirNamesShowThePriceListAndKeepTheChoice()
    {
        Play.Start("BallShop");
        Assert.True(Play.Find("Tags/cennik").activeSelf);
        Assert.Equal(5, Play.Part<kup>("Tags/Apple").numerObiektu);
        Assert.Equal(3, Play.Part<kup>("Tags/kolor1").numerObiektu);
        Assert.Equal(3, PlayerPrefs.GetInt("globalStrzalki"));
        Assert.Equal(1, Play.Part<takPotek>("Shop/takPotek").globalPotki);
        Play.Run("click Shop/tak wybrana 4");
        Assert.Equal(4, takPilka.instance.wyborPilki);
        // The colour is set to red first so that the kolor click can be seen resetting it to
        // white.
        Play.Part<Renderer>("Ball").material.color = Color.red;
        Play.Run("click Ball kolor");
        Assert.Equal(Color.white, Play.Part<Renderer>("Ball").material.color);
    }

    [Fact]
    public void AHoofKicksTheBallAndTheHorseSplashes()
    {
        Play.Start("Gra1", "enter ball model/Horse/horse");
        // Touching the horse body leaves the ball still; only the hoof sets velocity (5, 6, 0).
        Assert.Equal(Vector3.zero, Play.Part<Rigidbody>("ball").velocity);
        Play.Run("enter ball model/Horse/kopyto");
        Assert.Equal(new Vector3(5, 6, 0), Play.Part<Rigidbody>("ball").velocity);
        Play.Run("enter Water/splash model/Horse/kopyto");
        Assert.False(Play.Part<AudioSource>("SoundManager/plusk").isPlaying);
        Play.Run("enter Water/splash model/Horse/horse");
        Assert.True(Play.Part<AudioSource>("SoundManager/plusk").isPlaying);
    }

    [Fact]
    public void TextsAndTexturesScaleToTheScreen()
    {
        Play.Fresh();
        // At 1920x1080 the y scale is 1080 * 1.2 / 1920 = 0.675 times a factor per text, giving
        // 0.135 for Title and 0.16875 for Hint. The logo inset is 1248 wide and 91.125 high, and x
        // = -624 centres it.
        Screen.width = 1920;
        Screen.height = 1080;
        Play.Load("BallShop");
        Assert.Equal(new Vector3(0.1f, 1080 * 1.2f / 1920 * 0.2f, 1), Play.Find("Title").transform.localScale);
        Assert.Equal(new Vector3(0.1f, 1080 * 1.2f / 1920 * 0.25f, 1), Play.Find("Hint").transform.localScale);
        Assert.Equal(25, Play.Part<GUIText>("Title").fontSize);
        var inset = Play.Part<GUITexture>("Logo").pixelInset;
        Assert.Equal(0.65f * 1920, inset.width, 2);
        Assert.Equal(0.15f * 1080 * 1080f / 1920, inset.height, 2);
        Assert.Equal(-inset.width / 2, inset.x, 2);
    }
}
