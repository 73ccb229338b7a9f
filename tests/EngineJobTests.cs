using System.Linq;
using UnityEngine;
using Xunit;

public class EngineJobTests : SceneTest
{
    [Fact]
    public void MapTabShowsTheChosenMapAndSavesIt()
    {
        MapSelection maps = EngineHost.Load<MapSelection>();
        maps.highlighted = new Color(1f, 0f, 0f);
        maps.Map3();
        EngineHost.Frame();

        Assert.Equal(3, PlayerPrefs.GetInt("counter"));
        Assert.Equal("MAP 3", maps.Map_tite.text);
        Assert.True(maps.Map_3.activeSelf);
        Assert.False(maps.Map_1.activeSelf || maps.Map_2.activeSelf || maps.Map_4.activeSelf);
        Assert.Equal(maps.highlighted, maps.Map3_Button.color);
        Assert.Equal(maps.normal, maps.Map1_Button.color);
    }

    [Fact]
    public void SpawnersPlaceTheSetNumberOfCopiesAtTheSpawnPoints()
    {
        InsantiateAiS.SpawnCount = 3;
        InsantiateAiS spawner = EngineHost.Load<InsantiateAiS>();
        for (int i = 0; i < 15; i++) spawner.points[i].transform.position = new Vector3(i, 0f, 0f);
        EngineHost.Frames(10);

        GameObject[] copies = Named("enemies").Where(o => o.name.EndsWith("(Clone)")).ToArray();
        Assert.Equal(3, copies.Length);
        Assert.Equal(3, InsantiateAiS.total_enemies);
        Assert.All(copies, c => Assert.Contains(spawner.points, p => p.transform.position.x == c.transform.position.x));
    }

    [Fact]
    public void MapSpawnerPlacesOneCopyPerDelayUntilTheDeadCount()
    {
        InsantiateAI.DeadCount = 2;
        InsantiateAI spawner = EngineHost.Load<InsantiateAI>();
        spawner.minTime = spawner.maxTime = 1f;
        int[] counts = new int[7];
        for (int i = 0; i < 7; i++)
        {
            EngineHost.Frame(1f);
            counts[i] = Named("enemies").Count(o => o.name.EndsWith("(Clone)"));
        }

        Assert.Equal(new[] { 0, 1, 1, 2, 2, 2, 2 }, counts);
    }

    [Fact]
    public void HostageEnteringTheTriggerIsControlledUntilItLeaves()
    {
        TriggerHostage trigger = EngineHost.Load<TriggerHostage>();
        GameObject hostage = EngineHost.SceneObject("hostage");
        hostage.GetComponent<CapsuleCollider>().tag = "Hostage";
        ControllerHostage controller = hostage.GetComponent<ControllerHostage>();
        controller.enabled = false;
        EngineHost.Frame();

        trigger.gameObject.SendMessage("OnTriggerEnter", hostage.GetComponent<Collider>());
        Assert.True(controller.enabled);
        Assert.True(TriggerHostage.isPicked);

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
        follower.nav = follower.GetComponent<NavMeshAgent>();
        EngineHost.Frames(2);

        Assert.Equal(player.transform.position, follower.nav.destination);
        Assert.Equal("walk", follower.GetComponent<Animation>().playing);
        Assert.True(follower.nav.enabled);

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
        robot.AddComponent<CapsuleCollider>().tag = "Metal";
        int before = bombTrigger.Metal_Counter;

        trigger.gameObject.SendMessage("OnTriggerEnter", bomb.GetComponent<Collider>());
        trigger.gameObject.SendMessage("OnTriggerEnter", robot.GetComponent<Collider>());
        Assert.True(bomb);
        Assert.Equal(before + 1, bombTrigger.Metal_Counter);
        EngineHost.Frames(7);
        Assert.False(bomb);
        Assert.True(robot);
    }

    [Fact]
    public void OnlyTheActiveWeaponsIconIsShown()
    {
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
    public void MinimapRadiusIsTheNarrowerHalfOfTheRectAndTheArrowTurns()
    {
        InnerMap map = EngineHost.Load<InnerMap>();
        map.InnerMapRect.sizeDelta = new Vector2(300f, 200f);
        Assert.Equal(100f, map.getMapRadius());

        MapArrow arrow = EngineHost.Load<MapArrow>();
        Quaternion turn = Quaternion.Euler(0f, 0f, 90f);
        arrow.rotate(turn);
        Assert.Equal(turn, arrow.transform.rotation);
    }

    [Fact]
    public void ParticleObjectsGoOnceTheirParticlesEndOrTheirDelayPasses()
    {
        CFX_AutoDestructShuriken destroyed = EngineHost.Load<CFX_AutoDestructShuriken>();
        destroyed.GetComponent<ParticleSystem>().duration = 1f;
        CFX_AutoDestructShuriken deactivated = EngineHost.Load<CFX_AutoDestructShuriken>();
        deactivated.OnlyDeactivate = true;
        deactivated.GetComponent<ParticleSystem>().duration = 1f;
        WFX_Demo_DeleteAfterDelay delayed = EngineHost.Load<WFX_Demo_DeleteAfterDelay>();
        delayed.delay = 2f;

        EngineHost.Frames(30);
        Assert.True(destroyed && deactivated.gameObject.activeSelf && delayed);
        EngineHost.Frames(60);
        Assert.False(destroyed);
        Assert.True(deactivated);
        Assert.False(deactivated.gameObject.activeSelf);
        Assert.True(delayed);
        EngineHost.Frames(40);
        Assert.False(delayed);
    }

    [Fact]
    public void LightTogglesEveryFlickerTime()
    {
        WFX_LightFlicker flicker = EngineHost.Load<WFX_LightFlicker>();
        flicker.time = 0.5f;
        Light light = flicker.GetComponent<Light>();
        EngineHost.Frame();
        Assert.False(light.enabled);
        EngineHost.Frames(20);
        Assert.False(light.enabled);
        EngineHost.Frames(15);
        Assert.True(light.enabled);
    }

    [Fact]
    public void MeshBillboardTurnsTheMeshCopyToFaceTheCamera()
    {
        GameObject cam = EngineHost.SceneObject("camera");
        cam.AddComponent<Camera>();
        cam.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        GameObject particles = EngineHost.SceneObject("particles");
        Mesh shared = new Mesh();
        shared.vertices = new[] { Vector3.forward };
        particles.AddComponent<ParticleSystemRenderer>().mesh = shared;
        particles.AddComponent<WFX_ParticleMeshBillboard>();
        EngineHost.Frame();

        Mesh copy = particles.GetComponent<ParticleSystemRenderer>().mesh;
        Assert.NotSame(shared, copy);
        Assert.Equal(Vector3.forward.z, shared.vertices[0].z);
        Assert.Equal(1f, copy.vertices[0].x, 4);
        Assert.Equal(0f, copy.vertices[0].z, 4);
    }

    [Fact]
    public void SpinnersTurnAtTheirSpeed()
    {
        rotatorGuns guns = EngineHost.Load<rotatorGuns>();
        guns.rotation_speed = 90f;
        Xample_TestLayoutRotator layout = EngineHost.Load<Xample_TestLayoutRotator>();
        layout.rotation = -90f;
        Rotateobject spun = EngineHost.Load<Rotateobject>();
        spun.speed = 90f;
        WFX_Demo_RandomDir random = EngineHost.Load<WFX_Demo_RandomDir>();
        Time.timeScale = 0f;
        EngineHost.Frame();
        Vector3 start = spun.transform.forward;
        EngineHost.Frames(60);

        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, guns.transform.forward.x, 3);
        Assert.Equal(-1f, layout.transform.forward.x, 3);
        Assert.Equal(0f, Vector3.Dot(start, spun.transform.forward), 3);
        Assert.Equal(1f, spun.transform.up.y, 3);

        // A copy wakes with the range narrowed to one turn of 90 degrees about y.
        random.min = random.max = new Vector3(0f, 90f, 0f);
        Assert.Equal(1f, UnityEngine.Object.Instantiate(random).transform.forward.x, 3);
    }
}
