// Stand-in for the first-person kit the scripts were written against (an outside kit, not here and
// not to be had from a registry): the player and its health, the camera that knows the player, the
// weapons' ammo, the zombie kill count, a clip played at a point, and the decals, arrows and pool
// that a pickup frees. Written from its callers only; nothing is drawn, simulated or played aloud.
using UnityEngine;

// The player. Its health is one static, which the missions set back to 100 and read; a scene's
// player starts at full health.
[RequireComponent(typeof(FPSRigidBodyWalker))]
public class FPSPlayer : MonoBehaviour
{
    public static float curr_health = 100f;
    public float maximumHitPoints = 100f;
    public FPSRigidBodyWalker FPSWalkerComponent;

    // The same health as curr_health.
    public float hitPoints { get { return curr_health; } set { curr_health = value; } }

    void Awake()
    {
        FPSWalkerComponent = GetComponent<FPSRigidBodyWalker>();
        curr_health = maximumHitPoints;
    }
}

// The player's walker; its capsule is the player's collider.
[RequireComponent(typeof(CapsuleCollider))]
public class FPSRigidBodyWalker : MonoBehaviour
{
    public CapsuleCollider capsule;

    void Awake() { capsule = GetComponent<CapsuleCollider>(); }
}

// On the main camera of the player's rig; playerObj is the player object.
[RequireComponent(typeof(Camera))]
public class CameraControl : MonoBehaviour
{
    public GameObject playerObj;

    void Awake() { gameObject.tag = "MainCamera"; }
}

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
    public int bulletsLeft;
    public int ammo;
}

public class CharacterDamage : MonoBehaviour
{
    // Zombies killed.
    public static int death_counter;
}

public static class PlayAudioAtPos
{
    // Plays the clip from a new object at pos and returns its source. The engine stand-in's
    // AudioSource keeps no volume, blend or pitch, so those are not kept.
    public static AudioSource PlayClipAt(AudioClip clip, Vector3 pos, float vol, float blend, float pitch)
    {
        GameObject go = new GameObject("PlayClipAt");
        go.transform.position = pos;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.Play();
        return source;
    }
}

// A decal stuck on an object; a pickup hands it back to the pool before it goes.
public class FadeOutDecals : MonoBehaviour
{
    public Transform parentObjTransform;
    public GameObject parentObj;
}

// An arrow stuck in an object; a pickup lets it fall before it goes.
public class ArrowObject : MonoBehaviour
{
    public Rigidbody myRigidbody;
    public BoxCollider myBoxCol;
    public bool falling;
}

// The pool's object, which freed decals are parented to.
public class AzuObjectPool : MonoBehaviour
{
    public static AzuObjectPool instance;

    void Awake() { instance = this; }
}
