/*
 * Sets up the scenes outside the game. StartMenu wires a joystick to a player, an enemy prefab to
 * a spawner, and lays three cubes in a row. BallShop links the shop's choice objects, price tags
 * and GUIText fields. SkyEffects sets the skybox and fills the sky, light, camera and effect
 * scripts' fields. As in the game scenes, fixed field names are set by reflection, through
 * SetTextures and the DayCycle loop.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes of the scripts no game scene holds: the touch examples (StartMenu), the older
/// ball-and-skin shop, and the sky and effect scripts.
/// </summary>
public static partial class Scenes
{
    static void StartMenu()
    {
        Tagged(O("Main Camera", typeof(Camera)), "MainCamera");
        var stick = C<EasyJoystick>("Move_Turn_Joystick");
        stick.moveTransform = O("Player").transform;
        // ManualControl on Player gets the same joystick that moves Player's transform.
        C<ManualControl>("Player").Joystick = stick;
        C<Monster>("Spawner").enemy = Prefab("Enemy", e => e.AddComponent<BoxCollider>());
        O("Exit", typeof(EasyButton), typeof(ExitButton));
        // Three cubes stand in a row: Cube0 at (0, 0, 5), Cube1 at (2, 0, 5) and Cube2 at (4, 0,
        // 5).
        for (int i = 0; i < 3; i++) O("Cube" + i, typeof(BoxCollider)).transform.position = new Vector3(i * 2, 0, 5);
    }

    static void BallShop()
    {
        Sounds();
        Tagged(O("Main Camera", typeof(Camera)), "MainCamera");
        C<podkowyGlobal>("HorseshoesGlobal").text = C<GUIText>("HorseshoesGlobal");
        C<podkowyMenu>("HorseshoesMenu").text = C<GUIText>("HorseshoesMenu");
        var ball = O("Ball", typeof(MeshRenderer), typeof(wybranaPilka));
        // The ball fills Mat1 to Mat7 with ball1 to ball7. The skin below fills them with skin1 to
        // skin7, with no offset, unlike the game's skin script, which starts from skin0.
        SetTextures(ball.AddComponent<pilkamaterial>(), "ball", 7);
        var skin = O("HorseSkin", typeof(MeshRenderer), typeof(wybranaSkora));
        SetTextures(skin.AddComponent<skoramaterial>(), "skin", 7);
        var tak = C<AktywacjaTak>("Shop");
        tak.tak = O("Shop/tak", typeof(MeshRenderer), typeof(BoxCollider), typeof(takPilka));
        tak.takStrzalka = O("Shop/takStrzalka", typeof(MeshRenderer), typeof(BoxCollider), typeof(takStrzalka));
        tak.takSkora = O("Shop/takSkora", typeof(MeshRenderer), typeof(BoxCollider), typeof(takSkora));
        tak.takPotek = O("Shop/takPotek", typeof(MeshRenderer), typeof(BoxCollider), typeof(takPotek));
        tak.takJablko = O("Shop/takJablko", typeof(MeshRenderer), typeof(BoxCollider), typeof(takJablko));
        // Each of the five price tags points at the same cennik and the same five sign objects.
        foreach (var name in new[] { "Pilka", "strzalka", "kolor1", "Potek", "Apple" })
        {
            var tag = C<kup>("Tags/" + name);
            tag.cennik = O("Tags/cennik");
            tag.tabliczkaPilka = O("Tags/cennik/tabliczkaPilka");
            tag.tabliczkaStrzalka = O("Tags/cennik/tabliczkaStrzalka");
            tag.tabliczkaSkora = O("Tags/cennik/tabliczkaSkora");
            tag.tabliczkaJablko = O("Tags/cennik/tabliczkaJablko");
            tag.tabliczkaPotek = O("Tags/cennik/tabliczkaPotek");
        }
        // cennik is switched off only after all five tags hold it, so the scene starts with it
        // hidden.
        O("Tags/cennik").SetActive(false);
        foreach (var name in new[] { "niePilka", "nieStrzalka", "nieSkora", "niePotek", "nieJablko" }) O("Tags/" + name, typeof(niePilka));
        C<TextScaleMenu>("Title").text = C<GUIText>("Title");
        C<TextScaleEasy>("Hint").text = C<GUIText>("Hint");
        O("Logo", typeof(GUITexture), typeof(TextureScale));
    }

    static void SkyEffects()
    {
        RenderSettings.skybox = M("skybox");
        Tagged(O("Main Camera", typeof(Camera)), "MainCamera");
        var oneDay = C<OneDaySystem>("OneDayController");
        // Three sky modules, module0 to module2, in index order.
        oneDay.SkyModules = Enumerable.Range(0, 3).Select(i => O("SkyModules/module" + i)).ToArray();
        oneDay.SunMoonConstellation = O("Constellation");
        O("OneDayController", typeof(ControlPanel));
        var sunMoon = C<SunMoonConstellation>("Constellation");
        sunMoon.Sun = O("Constellation/Sun", typeof(Light));
        sunMoon.Moon = O("Constellation/Moon", typeof(Light));
        var cycle = C<DayCycle>("DayCycle");
        cycle.SunMoonConstellation = O("DayCycle/SunMoon");
        cycle.Sunlight = O("DayCycle/SunMoon/Sunlight", typeof(Light));
        cycle.Moonlight = O("DayCycle/SunMoon/Moonlight", typeof(Light));
        // DayCycle's 24 fields material0h to material23h are set by name through reflection to
        // sky0h to sky23h. Each name must exist as a public field.
        for (int h = 0; h < 24; h++) typeof(DayCycle).GetField("material" + h + "h").SetValue(cycle, M("sky" + h + "h"));
        O("Candle", typeof(Light), typeof(CandleLight));
        // The three cookie cubemaps go in order, cookie0 to cookie2.
        C<CycleCookiesTimer>("Cookies").cookies = new[] { Resources.Load<Cubemap>("cookie0"), Resources.Load<Cubemap>("cookie1"), Resources.Load<Cubemap>("cookie2") };
        O("Cookies", typeof(Light));
        var timer = C<TriggerParticlesTimer>("Particles");
        O("Particles", typeof(ParticleSystem), typeof(AudioSource));
        timer.delay = 1; timer.interval = 2;
        var motion = C<ConstantTransform>("Motion");
        motion.translation = new Vector3(0, 0, 1); motion.rotation = new Vector3(0, 90, 0); motion.rotationSpace = Space.Self;
        C<Rotate>("Rotator").speed = 45;
        O("Billboard", typeof(BillBoard));
        O("BillboardCanvas", typeof(bilboardCanvas));
        var wings = C<rotateWings>("Wings");
        wings.rotateAngle = 40; wings.startAngle = 10;
        O("Bullet", typeof(Bullet));
        foreach (var cam in new[] { "Camera1", "Camera2" }) O(cam, typeof(Camera));
        O("Fade1"); O("Fade2");
        var c3 = C<camera3>("Camera3");
        O("Camera3", typeof(Camera));
        // camera3 and camera5 both hold the same Camera1, Camera2, Fade1 and Fade2 objects.
        c3.camera1 = O("Camera1"); c3.camera2 = O("Camera2"); c3.fade1 = O("Fade1"); c3.fade2 = O("Fade2");
        var c5 = C<camera5>("Camera5");
        O("Camera5", typeof(Camera));
        c5.camera1 = O("Camera1"); c5.camera2 = O("Camera2"); c5.fade1 = O("Fade1"); c5.fade2 = O("Fade2");
        O("AnimatedThing", typeof(animacjaEvent));
        O("Panels/first"); O("Panels/second");
        C<setHierarhyPos>("Panels/third").index = 0;
        O("Effect", typeof(WFX_MeshMaterialEffect));
    }
}
