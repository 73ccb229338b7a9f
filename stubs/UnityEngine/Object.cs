// Stand-in for the Unity engine (not here, and not rebuilt): the object model the scripts use,
// GameObject, Component, Transform, Behaviour and MonoBehaviour, run by EngineHost's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Clone(original is Component ? ((Component)original).gameObject : (GameObject)original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.WakeAll();
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject go = original is Component ? ((Component)(Object)original).gameObject : original as GameObject;
            if (go == null) return (T)original.MemberwiseClone();
            return (T)Instantiate(original, go.transform.position, go.transform.rotation);
        }

        /// <summary>
        /// Only the object's own components are copied, and the copied Transform gets an empty
        /// child list and no parent, unlike Unity, which copies the whole child hierarchy under the
        /// original.
        /// </summary>
        static GameObject Clone(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.sceneMade = original.sceneMade;
            copy.activeSelf = original.activeSelf;
            copy.components.Clear();
            foreach (Component c in original.components)
            {
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is Transform) { ((Transform)k).children = new List<Transform>(); ((Transform)k).parent = null; copy.transform = (Transform)k; }
                if (k is MonoBehaviour) ((MonoBehaviour)k).ResetLife();
                copy.components.Add(k);
            }
            return copy;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (!obj) return;
            if (t > 0f) { EngineHost.destroyAt.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); return; }
            // A delay of zero destroys at once in this stub, so the object reads as null on the
            // next line; Unity waits until after the current update loop to destroy it.
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                c.gameObject.components.Remove(c);
                c.OnDestroyed();
                return;
            }
            foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
            if (go.transform.parent) go.transform.parent.children.Remove(go.transform);
            foreach (Component c in go.components) c.OnDestroyed();
            go.destroyed = true;
            EngineHost.objects.Remove(go);
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

        public static Object FindObjectOfType(Type type)
        {
            // Inactive objects and disabled components are searched here too, unlike Unity, whose
            // FindObjectOfType skips inactive objects.
            foreach (GameObject go in EngineHost.objects)
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        // Stands for an object of a saved scene: GetComponent supplies what the script looks up.
        internal bool sceneMade;
        public string tag = "Untagged";
        public Transform transform { get; internal set; }
        public bool activeSelf { get; internal set; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineHost.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was == activeInHierarchy) return;
            if (value) WakeAll();
            else foreach (MonoBehaviour b in Behaviours()) b.Deactivated();
        }

        internal IEnumerable<MonoBehaviour> Behaviours()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) yield return (MonoBehaviour)c;
            foreach (Transform child in transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    foreach (MonoBehaviour b in child.gameObject.Behaviours()) yield return b;
        }

        internal void WakeAll()
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in Behaviours()) b.Wake();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type, false) == null) AddComponent(r.m_Type);
            if (typeof(UI.Graphic).IsAssignableFrom(type) || typeof(UI.Selectable).IsAssignableFrom(type)) MakeRect();
            if (type == typeof(RectTransform)) return MakeRect();
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour)
            {
                if (EngineHost.loading > 0) EngineHost.pendingWake.Add((MonoBehaviour)c);
                else if (activeInHierarchy) ((MonoBehaviour)c).Wake();
            }
            return c;
        }

        RectTransform MakeRect()
        {
            if (transform is RectTransform) return (RectTransform)transform;
            RectTransform rect = new RectTransform();
            rect.gameObject = this;
            rect.position = transform.position;
            rect.rotation = transform.rotation;
            rect.children = transform.children;
            foreach (Transform child in rect.children) child.parentTransform = rect;
            rect.parentTransform = transform.parent;
            if (transform.parent) transform.parent.children[transform.parent.children.IndexOf(transform)] = rect;
            components[components.IndexOf(transform)] = rect;
            transform = rect;
            return rect;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type) { return GetComponent(type, sceneMade); }

        Component GetComponent(Type type, bool supply)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            if (!supply || !typeof(Component).IsAssignableFrom(type)) return null;
            return EngineHost.Supply(this, type);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in components)
                if (c is T) found.Add((T)(object)c);
            foreach (Transform child in transform.children) child.gameObject.Collect(found, includeInactive);
        }

        // A path ("A/B/C") names an object by the end of its hierarchy path; only active objects are found.
        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in EngineHost.objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                Transform t = go.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t && t.gameObject.name == parts[i]) { t = t.parent; i--; }
                if (i < 0) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            foreach (GameObject go in EngineHost.objects)
                if (go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == (value == null ? 0 : 1));
                // A method name that no component has is passed over silently here, where Unity by
                // default logs an error that the message had no receiver; the stub also calls
                // methods on components that are not MonoBehaviours.
                if (m != null) m.Invoke(c, value == null ? null : new object[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual void OnDestroyed() { destroyed = true; }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        internal Transform parentTransform;
        /// <summary>
        /// Position and rotation are plain fields, so moving or turning a parent leaves its
        /// children's values as they were, unlike Unity, where these are world values that follow
        /// the parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value) value.children.Add(this);
            }
        }

        public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
        public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.magnitude > 0f) rotation = Quaternion.LookRotation(dir, Vector3.up);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        // Corners of the rect about its centre pivot: bottom-left, top-left, top-right, bottom-right.
        public void GetLocalCorners(Vector3[] corners)
        {
            float x = sizeDelta.x / 2f, y = sizeDelta.y / 2f;
            corners[0] = new Vector3(-x, -y, 0f);
            corners[1] = new Vector3(-x, y, 0f);
            corners[2] = new Vector3(x, y, 0f);
            corners[3] = new Vector3(x, -y, 0f);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                MonoBehaviour b = this as MonoBehaviour;
                if (b != null && b.awoken && gameObject.activeInHierarchy) b.Call(value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal float wakeAt;
        internal int readyFrame;
        internal Coroutine waitingOn;
        internal bool done;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void ResetLife() { awoken = started = false; }

        internal void Wake()
        {
            if (!awoken) { awoken = true; Call("Awake"); }
            if (enabled && gameObject.activeInHierarchy) Call("OnEnable");
        }

        internal void Deactivated()
        {
            EngineHost.routines.RemoveAll(r => r.owner == this);
            if (awoken && enabled) Call("OnDisable");
        }

        internal override void OnDestroyed()
        {
            base.OnDestroyed();
            EngineHost.routines.RemoveAll(r => r.owner == this);
            EngineHost.invokes.RemoveAll(i => i.Key == this);
        }

        internal bool Call(string method)
        {
            MethodInfo m = EngineHost.Method(GetType(), method);
            if (m == null) return false;
            object result = m.Invoke(this, null);
            if (result is IEnumerator) StartCoroutine((IEnumerator)result);
            return true;
        }

        public static void print(object message) { Debug.Log(message); }

        public void Invoke(string methodName, float time)
        {
            EngineHost.invokes.Add(new KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>(this,
                new KeyValuePair<string, float>(methodName, Time.time + time)));
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)EngineHost.Method(GetType(), methodName).Invoke(this, null));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this };
            c.stack.Push(routine);
            EngineHost.routines.Add(c);
            EngineHost.Step(c);
            return c;
        }
    }
}
