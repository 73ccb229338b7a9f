/*
 * Exercises the in-mission objects one at a time: spawners, hostage and bomb triggers, the
 * follower, health-dependent pickups, weapon grants, weapon icons, the ammo readout and the
 * minimap. Spawner output is counted as the objects returned by Named("enemies") whose names end
 * in "(Clone)". Triggers are driven by sending OnTriggerEnter and OnTriggerExit messages directly,
 * with no physics step. Pickups are sent PickUpItem with the player object taken from
 * CameraControl, and what they do depends on the player's health.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionObjectTests : SceneTest
{
    [Fact]
    public void SpawnersPlaceTheSetNumberOfCopiesAtTheSpawnPoints()
    {
        // The count is set before loading, because the spawner reads the static when it runs.
        InsantiateAiS.SpawnCount = 3;
        InsantiateAiS spawner = EngineHost.Load<InsantiateAiS>();
        // Each spawn point gets its own x, so a clone's x identifies the point it was placed at.
        for (int i = 0; i < 15; i++) spawner.points[i].transform.position = new Vector3(i, 0f, 0f);
        EngineHost.Frames(10);

        GameObject[] copies = Named("enemies").Where(o => o.name.EndsWith("(Clone)")).ToArray();
        Assert.Equal(3, copies.Length);
        Assert.Equal(3, InsantiateAiS.total_enemies);
        // Every copy must sit on one of the spawn points; the z and y of all points are zero, so x
        // alone decides.
        Assert.All(copies, c => Assert.Contains(spawner.points, p => p.transform.position.x == c.transform.position.x));
    }

    [Fact]
    public void MapSpawnerPlacesOneCopyPerDelayUntilTheDeadCount()
    {
        InsantiateAI.DeadCount = 2;
        InsantiateAI spawner = EngineHost.Load<InsantiateAI>();
        // Equal bounds fix the delay at one second, so each one-second frame is one predictable
        // step.
        spawner.minTime = spawner.maxTime = 1f;
        int[] counts = new int[7];
        for (int i = 0; i < 7; i++)
        {
            EngineHost.Frame(1f);
            counts[i] = Named("enemies").Count(o => o.name.EndsWith("(Clone)"));
        }

        // Traced: nothing after the first second, one copy after the second, a second copy after
        // the fourth, then no more once DeadCount 2 is reached.
        Assert.Equal(new[] { 0, 1, 1, 2, 2, 2, 2 }, counts);
    }

    [Fact]
    public void ZombieSpawnerPlacesItsCountOnceSwitchedOn()
    {
        InsantiateAiZombies.SpawnCount = 4;
        InsantiateAiZombies spawner = EngineHost.Load<InsantiateAiZombies>();
        // Disabled before any frame runs, so the first check shows that nothing is placed while it
        // is off.
        spawner.enabled = false;
        EngineHost.Frames(3);
        Assert.DoesNotContain(Named("enemies"), o => o.name.EndsWith("(Clone)"));

        spawner.enabled = true;
        EngineHost.Frames(10);
        Assert.Equal(4, Named("enemies").Count(o => o.name.EndsWith("(Clone)")));
        Assert.Equal(4, InsantiateAiZombies.total_zombies);
        // Placing all four drains SpawnCount to zero, while total_zombies keeps the four.
        Assert.Equal(0, InsantiateAiZombies.SpawnCount);
    }

    [Fact]
    public void HostageEnteringTheTriggerIsControlledUntilItLeaves()
    {
        TriggerHostage trigger = EngineHost.Load<TriggerHostage>();
        GameObject hostage = EngineHost.SceneObject("hostage");
        // The tag is set on the collider that is sent to the trigger, so the trigger tells the
        // hostage apart by this tag.
        hostage.GetComponent<CapsuleCollider>().tag = "Hostage";
        ControllerHostage controller = hostage.GetComponent<ControllerHostage>();
        // Starting disabled makes the trigger's switch-on visible.
        controller.enabled = false;
        EngineHost.Frame();

        trigger.gameObject.SendMessage("OnTriggerEnter", hostage.GetComponent<Collider>());
        Assert.True(controller.enabled);
        Assert.True(TriggerHostage.isPicked);

        // An untagged object entering and leaving must leave the hostage's controller as it was.
        GameObject player = new GameObject("player");
        player.AddComponent<BoxCollider>();
        trigger.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        trigger.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
        Assert.True(controller.enabled);

        trigger.gameObject.SendMessage("OnTriggerExit", hostage.GetComponent<Collider>());
        Assert.False(controller.enabled);
        Assert.False(TriggerHostage.isPicked);
    }

    [Fact]
    public void FollowerWalksToThePlayerAndIdlesWithinFourUnits()
    {
        GameObject player = EngineHost.SceneObject("player");
        player.tag = "Player";
        player.transform.position = new Vector3(10f, 0f, 0f);
        followPlayer follower = EngineHost.Load<followPlayer>();
        // nav is assigned here, before the first frame runs.
        follower.nav = follower.GetComponent<NavMeshAgent>();
        EngineHost.Frames(2);

        Assert.Equal(player.transform.position, follower.nav.destination);
        Assert.Equal("walk", follower.GetComponent<Animation>().playing);
        Assert.True(follower.nav.enabled);

        // Three units is within four, so the follower is expected to idle and stop its agent.
        player.transform.position = new Vector3(3f, 0f, 0f);
        EngineHost.Frame();
        Assert.Equal("idle", follower.GetComponent<Animation>().playing);
        Assert.False(follower.nav.enabled);
    }

    [Fact]
    public void BombTriggerRemovesABombAndCountsMetal()
    {
        bombTrigger trigger = EngineHost.Load<bombTrigger>();
        GameObject bomb = new GameObject("bomb");
        bomb.AddComponent<BoxCollider>().tag = "bomb";
        GameObject robot = new GameObject("robot");
        // Only the Metal tag is counted; the bomb tag leads to the bomb's removal.
        robot.AddComponent<CapsuleCollider>().tag = "Metal";
        int before = bombTrigger.Metal_Counter;

        trigger.gameObject.SendMessage("OnTriggerEnter", bomb.GetComponent<Collider>());
        trigger.gameObject.SendMessage("OnTriggerEnter", robot.GetComponent<Collider>());
        // The bomb still exists right after the message and is gone a few frames later; the robot
        // is never removed.
        Assert.True(bomb);
        Assert.Equal(before + 1, bombTrigger.Metal_Counter);
        EngineHost.Frames(7);
        Assert.False(bomb);
        Assert.True(robot);
    }

    [Fact]
    public void HurtPlayerDefusesTheBombAtFullHealthOnlyTheFullSound()
    {
        GameObject player = EngineHost.Load<CameraControl>().playerObj;
        NewBombTrigger bomb = EngineHost.Load<NewBombTrigger>();
        EngineHost.Frame();
        // Cleared so that a missing flash can be checked after the full-health pickup.
        ScoreFlash.last = null;

        // At 100 health the pickup only plays fullSound: the bomb stays and no flash is shown.
        player.GetComponent<FPSPlayer>().hitPoints = 100f;
        bomb.gameObject.SendMessage("PickUpItem", player);
        Assert.True(bomb);
        Assert.Null(ScoreFlash.last);
        Assert.Equal(new[] { bomb.fullSound }, Playing());

        // This test lowers health through the static curr_health, after setting the instance's
        // hitPoints for the full case; the hostage test uses the two the other way round.
        FPSPlayer.curr_health = 40f;
        bomb.gameObject.SendMessage("PickUpItem", player);
        Assert.False(bomb);
        // The flash carries the running count, 1 after the first defused bomb.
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
        // Builds the chain FPS Weapons, Deadzone Pivot H, Deadzone Pivot V, Weapon Pivot V Bob,
        // each node a child of the one before; the guns hang under the last.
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
        // Only the exact value "True" is expected to grant a weapon: the sniper's lower-case
        // "true" does not, and M4 has no key, so the expected result is AK47 and MP5 only.
        PlayerPrefs.SetString("weponAk", "True");
        PlayerPrefs.SetString("weponmp5", "True");
        PlayerPrefs.SetString("weponsniper", "true");
        EngineHost.Load<weaponPanel>();
        EngineHost.Frame();

        Assert.Equal(new[] { true, false, true, false }, guns.Select(g => g.haveWeapon));
    }

    [Fact]
    public void OnlyTheActiveWeaponsIconIsShown()
    {
        // Each weapon object carries activatorGunner, and the icon manager shows the icon of the
        // one that is active.
        GameObject mp5 = EngineHost.SceneObject("MP5");
        mp5.AddComponent<activatorGunner>();
        GameObject katana = EngineHost.SceneObject("Katana");
        katana.AddComponent<activatorGunner>();
        katana.SetActive(false);
        WeaponIconsManager icons = EngineHost.Load<WeaponIconsManager>();
        EngineHost.Frame();

        Assert.True(icons.MP5Image.activeSelf);
        Assert.False(icons.KatanaImage.activeSelf || icons.AK47Image.activeSelf || icons.m4.activeSelf);

        mp5.SetActive(false);
        katana.SetActive(true);
        EngineHost.Frame();
        Assert.True(icons.KatanaImage.activeSelf);
        Assert.False(icons.MP5Image.activeSelf);
    }

    [Fact]
    public void AmmoOfTheWeaponIsCopiedToTheReadout()
    {
        // The readout reads the WeaponBehavior on its own object, copying bullets and ammo into
        // statics after a frame.
        AmmoCount count = EngineHost.Load<AmmoCount>();
        WeaponBehavior gun = count.GetComponent<WeaponBehavior>();
        gun.bulletsLeft = 7;
        gun.ammo = 60;
        EngineHost.Frame();

        Assert.Equal(7, AmmoCount.bullets_left);
        Assert.Equal(60, AmmoCount.ammo_curr);
    }

    [Fact]
    public void MinimapRadiusIsTheNarrowerHalfOfTheRectAndTheArrowTurns()
    {
        InnerMap map = EngineHost.Load<InnerMap>();
        // Worked case: 300 by 200 has 200 as its narrower side, and half of that gives a radius of
        // 100.
        map.InnerMapRect.sizeDelta = new Vector2(300f, 200f);
        Assert.Equal(100f, map.getMapRadius());

        MapArrow arrow = EngineHost.Load<MapArrow>();
        Quaternion turn = Quaternion.Euler(0f, 0f, 90f);
        arrow.rotate(turn);
        Assert.Equal(turn, arrow.transform.rotation);
    }
}
