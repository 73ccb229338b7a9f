/*
 * Each test loads or builds scene objects through EngineHost, sets the scripts' public fields, and
 * then runs whole frames before it checks what the scripts did to transforms, components, timing
 * or object lifetime. The frame counts are chosen so that each check falls on one side or the
 * other of a duration set on the scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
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

        // After 30 frames nothing has ended yet; after 90 the 1-second particle objects have gone
        // or gone inactive, and by 130 the 2-second delay has passed too.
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
        // One frame turns the light off, it is still off 21 frames in, and it is on again by frame
        // 36.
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
        // A turn of 90 degrees about y points the camera along +x, so the copied vertex, which
        // started at +z, should come out at x = 1, z = 0.
        cam.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        GameObject particles = EngineHost.SceneObject("particles");
        Mesh shared = new Mesh();
        shared.vertices = new[] { Vector3.forward };
        particles.AddComponent<ParticleSystemRenderer>().mesh = shared;
        particles.AddComponent<WFX_ParticleMeshBillboard>();
        EngineHost.Frame();

        Mesh copy = particles.GetComponent<ParticleSystemRenderer>().mesh;
        // The script has to work on its own copy of the mesh and leave the shared one unchanged.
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
        // Some frame during the run has to set the time scale back to 1, or nothing could turn.
        Time.timeScale = 0f;
        EngineHost.Frame();
        Vector3 start = spun.transform.forward;
        EngineHost.Frames(60);

        Assert.Equal(1f, Time.timeScale);
        // At the speeds set above, each spinner turns 90 degrees, so a forward of +z ends at +x
        // for 90 and at -x for -90.
        Assert.Equal(1f, guns.transform.forward.x, 3);
        Assert.Equal(-1f, layout.transform.forward.x, 3);
        Assert.Equal(0f, Vector3.Dot(start, spun.transform.forward), 3);
        Assert.Equal(1f, spun.transform.up.y, 3);

        // A copy wakes with the range narrowed to one turn of 90 degrees about y.
        random.min = random.max = new Vector3(0f, 90f, 0f);
        Assert.Equal(1f, UnityEngine.Object.Instantiate(random).transform.forward.x, 3);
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
        // The wall is 1 unit deep and centred at z = 10, so the hit lands on its near face at 9.5,
        // and the normal there points along -z.
        Assert.Equal(9.5f, copy.transform.position.z, 3);
        Assert.Equal(-1f, copy.transform.forward.z, 3);
    }

    [Fact]
    public void LayoutShowsItsLabelAtStart()
    {
        Xample_TestLayout test = EngineHost.Load<Xample_TestLayout>();
        test.label = "Score:";
        EngineHost.Frame();

        // The label set on the layout script has to reach the ScoreFlashLayout within one frame.
        Assert.Equal("Score:", test.GetComponent<ScoreFlashLayout>().last);
    }
}
