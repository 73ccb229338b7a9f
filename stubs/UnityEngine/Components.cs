// Stand-in for the Unity engine (not here, and not rebuilt): the engine components, assets and
// attributes the scripts use. Nothing is drawn, played or simulated; what is asked is recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public int pixelWidth = 800, pixelHeight = 600;

        // The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineHost.objects)
                    if (go.tag == "MainCamera" && go.activeInHierarchy)
                        foreach (Component c in go.components)
                            if (c is Camera && ((Camera)c).enabled) return (Camera)c;
                return null;
            }
        }

        // The camera rendering now, during OnWillRenderObject.
        public static Camera current { get; internal set; }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            float w = h * pixelWidth / pixelHeight;
            Vector3 local = new Vector3((position.x / pixelWidth * 2f - 1f) * w, (position.y / pixelHeight * 2f - 1f) * h, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    // A collider is its box: size about centre, at the transform's position.
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;

        static float Axis(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 low = transform.position + center - size / 2f, high = transform.position + center + size / 2f;
            float near = 0f, far = maxDistance, side = 0f;
            int face = -1;
            for (int i = 0; i < 3; i++)
            {
                float o = Axis(ray.origin, i), d = Axis(ray.direction, i);
                if (Math.Abs(d) < 1e-8f)
                {
                    if (o < Axis(low, i) || o > Axis(high, i)) return false;
                    continue;
                }
                float t1 = (Axis(low, i) - o) / d, t2 = (Axis(high, i) - o) / d, s = -1f;
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; s = 1f; }
                if (t1 > near) { near = t1; face = i; side = s; }
                if (t2 < far) far = t2;
                if (near > far) return false;
            }
            if (face < 0) return false;
            hitInfo.point = ray.origin + ray.direction * near;
            hitInfo.normal = new Vector3(face == 0 ? side : 0f, face == 1 ? side : 0f, face == 2 ? side : 0f);
            return true;
        }
    }

    public class BoxCollider : Collider { }
    /// <summary>
    /// A capsule here is hit-tested as the inherited box, while Unity's CapsuleCollider is shaped
    /// by its radius and height.
    /// </summary>
    public class CapsuleCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public static class Physics
    {
        // No physics is simulated here, so there is nothing to ignore.
        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore) { }
    }

    public class Animator : Behaviour
    {
        public readonly List<string> triggers = new List<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
    }

    public class Animation : Behaviour
    {
        public string playing;
        /// <summary>
        /// Always returns true; Unity's Animation.Play returns false when no clip by that name can
        /// be played.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying;
        /// <summary>
        /// isPlaying stays true from here on, while in Unity it turns false when the clip ends or
        /// the source is stopped.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    // Alive until its duration has passed since it started, children included.
    public class ParticleSystem : Component
    {
        public float duration = 5f;
        readonly float started = Time.time;

        public bool IsAlive(bool withChildren)
        {
            if (Time.time - started < duration) return true;
            if (!withChildren) return false;
            foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true))
                if (p != this && p.IsAlive(false)) return true;
            return false;
        }
    }

    public class ParticleSystemRenderer : Component
    {
        public Mesh mesh = new Mesh();
    }

    public class Mesh : Object
    {
        Vector3[] points = new Vector3[0];
        public Vector3[] vertices { get { return (Vector3[])points.Clone(); } set { points = (Vector3[])value.Clone(); } }
    }

    public class Light : Behaviour { }

    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        /// <summary>
        /// Always true; Unity's SetDestination returns false when the destination cannot be
        /// requested.
        /// </summary>
        public bool SetDestination(Vector3 target) { destination = target; return true; }
    }

    public class AudioClip : Object { }
    public class AnimationClip : Object { }
    public class Sprite : Object { }
    public class Texture2D : Object { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type;
        public RequireComponent(Type requiredComponent) { m_Type = requiredComponent; }
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public sealed class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public sealed class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }
}

namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }
