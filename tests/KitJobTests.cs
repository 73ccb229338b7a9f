using System.Linq;
using UnityEngine;
using Xunit;

public class KitJobTests : SceneTest
{
    // The clips playing now.
    static AudioClip[] Playing()
    {
        return EngineHost.Objects.SelectMany(o => o.GetComponentsInChildren<AudioSource>(true))
            .Where(a => a.isPlaying).Select(a => a.clip).ToArray();
    }

    [Fact]
    public void AreaTabShowsItsPanelsAndHighlightsItsTab()
    {
        MAINSelection menu = EngineHost.Load<MAINSelection>();
        EngineHost.Frame();
        menu.buildingb.image.color = new Color(0f, 1f, 0f);
        AdsManager.Instance.asked.Clear();
        menu.jungle();

        Assert.True(menu.jungle_level.activeSelf && menu.Sjungle_level.activeSelf);
        Assert.False(menu.dust_level.activeSelf || menu.Sdust_level.activeSelf || menu.building_level.activeSelf
            || menu.Sbuilding_level.activeSelf || menu.Assult_level.activeSelf || menu.SAssult_level.activeSelf);
        Assert.True(menu.junglegb.GetComponent<TweenColor>().enabled);
        Assert.False(menu.dustb.GetComponent<TweenColor>().enabled || menu.buildingb.GetComponent<TweenColor>().enabled
            || menu.assultb.GetComponent<TweenColor>().enabled);
        Assert.Equal(Color.white, menu.buildingb.image.color);
        Assert.Equal(new[] { menu.audioclip }, Playing());
        Assert.Equal(new[] { "ShowBannerAtTop" }, AdsManager.Instance.asked);
    }

    [Fact]
    public void HurtPlayerDefusesTheBombAtFullHealthOnlyTheFullSound()
    {
        GameObject player = EngineHost.Load<CameraControl>().playerObj;
        NewBombTrigger bomb = EngineHost.Load<NewBombTrigger>();
        EngineHost.Frame();
        ScoreFlash.last = null;

        player.GetComponent<FPSPlayer>().hitPoints = 100f;
        bomb.gameObject.SendMessage("PickUpItem", player);
        Assert.True(bomb);
        Assert.Null(ScoreFlash.last);
        Assert.Equal(new[] { bomb.fullSound }, Playing());

        FPSPlayer.curr_health = 40f;
        bomb.gameObject.SendMessage("PickUpItem", player);
        Assert.False(bomb);
        Assert.Equal("1 bombs are Defused", ScoreFlash.last);
        Assert.Contains(bomb.pickupSound, Playing());
    }

    [Fact]
    public void HurtPlayerRescuesTheHostageAtFullHealthOnlyTheFullSound()
    {
        GameObject player = EngineHost.Load<CameraControl>().playerObj;
        NewRescueHostage.hostage_counter = 1;
        NewRescueHostage hostage = EngineHost.Load<NewRescueHostage>();
        EngineHost.Frame();
        ScoreFlash.last = null;

        FPSPlayer.curr_health = 100f;
        hostage.gameObject.SendMessage("PickUpItem", player);
        Assert.True(hostage);
        Assert.Null(ScoreFlash.last);
        Assert.Equal(new[] { hostage.fullSound }, Playing());

        player.GetComponent<FPSPlayer>().hitPoints = 60f;
        hostage.gameObject.SendMessage("PickUpItem", player);
        Assert.False(hostage);
        Assert.Equal("1 Hostage are Saved", ScoreFlash.last);
        Assert.Contains(hostage.pickupSound, Playing());
    }

    [Fact]
    public void OwnedWeaponsAreGranted()
    {
        Transform bob = null;
        foreach (string n in new[] { "FPS Weapons", "Deadzone Pivot H", "Deadzone Pivot V", "Weapon Pivot V Bob" })
        {
            Transform t = new GameObject(n).transform;
            t.parent = bob;
            bob = t;
        }
        WeaponBehavior[] guns = new[] { "AK47", "Sniper", "MP5", "M4" }.Select(n =>
        {
            GameObject gun = new GameObject(n);
            gun.transform.parent = bob;
            return gun.AddComponent<WeaponBehavior>();
        }).ToArray();
        PlayerPrefs.SetString("weponAk", "True");
        PlayerPrefs.SetString("weponmp5", "True");
        PlayerPrefs.SetString("weponsniper", "true");
        EngineHost.Load<weaponPanel>();
        EngineHost.Frame();

        Assert.Equal(new[] { true, false, true, false }, guns.Select(g => g.haveWeapon));
    }

    [Fact]
    public void AmmoOfTheWeaponIsCopiedToTheReadout()
    {
        AmmoCount count = EngineHost.Load<AmmoCount>();
        WeaponBehavior gun = count.GetComponent<WeaponBehavior>();
        gun.bulletsLeft = 7;
        gun.ammo = 60;
        EngineHost.Frame();

        Assert.Equal(7, AmmoCount.bullets_left);
        Assert.Equal(60, AmmoCount.ammo_curr);
    }

    [Fact]
    public void ClickOnTheWallSpawnsTheParticleAtTheHitFacingTheNormal()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        WFX_Demo_Wall wall = EngineHost.Load<WFX_Demo_Wall>();
        wall.transform.position = new Vector3(0f, 0f, 10f);
        wall.GetComponent<Collider>().size = new Vector3(20f, 20f, 1f);
        Input.mousePosition = new Vector3(400f, 300f, 0f);
        EngineHost.Frame();
        wall.gameObject.SendMessage("OnMouseDown");

        GameObject copy = Named("particle(Clone)").Single();
        Assert.Equal(9.5f, copy.transform.position.z, 3);
        Assert.Equal(-1f, copy.transform.forward.z, 3);
    }

    [Fact]
    public void LayoutShowsItsLabelAtStart()
    {
        Xample_TestLayout test = EngineHost.Load<Xample_TestLayout>();
        test.label = "Score:";
        EngineHost.Frame();

        Assert.Equal("Score:", test.GetComponent<ScoreFlashLayout>().last);
    }
}
