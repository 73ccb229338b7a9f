// Stand-in for the Unity engine (not here, and not rebuilt): the player loop, the loading of a
// saved scene's objects, and the engine's statics (Time, Application, PlayerPrefs, Input, Random,
// Debug, Mathf). EngineHost is the stand-in's own entry point, for the tests and the start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> pendingWake = new List<MonoBehaviour>();
        internal static readonly List<KeyValuePair<Object, float>> destroyAt = new List<KeyValuePair<Object, float>>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>> invokes =
            new List<KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static int loading;

        // The objects of the current scene.
        public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

        // Loads a scene object carrying the script, its public fields filled as the saved scene's would be.
        public static T Load<T>() where T : Component { return (T)Load(typeof(T)); }

        public static Component Load(Type type) { return Supply(SceneObject(type.Name), type); }

        // An object standing for one of a saved scene's: GetComponent on it supplies what is looked up.
        public static GameObject SceneObject(string name)
        {
            GameObject go = new GameObject(name);
            go.sceneMade = true;
            return go;
        }

        internal static Component Supply(GameObject go, Type type)
        {
            loading++;
            Component c = go.AddComponent(type);
            if (type.Namespace != "UnityEngine" && type.Namespace != "UnityEngine.UI")
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (f.GetValue(c) != null) continue;
                    object value = Make(f.FieldType, f.Name);
                    if (value != null) f.SetValue(c, value);
                }
            if (--loading == 0)
            {
                MonoBehaviour[] wake = pendingWake.ToArray();
                pendingWake.Clear();
                foreach (MonoBehaviour b in wake)
                    if (b && b.gameObject.activeInHierarchy) b.Wake();
            }
            return c;
        }

        static object Make(Type type, string name)
        {
            if (type.IsArray)
            {
                if (!typeof(Object).IsAssignableFrom(type.GetElementType())) return null;
                Array items = Array.CreateInstance(type.GetElementType(), 15);
                for (int i = 0; i < 15; i++) items.SetValue(Make(type.GetElementType(), name + " " + i), i);
                return items;
            }
            if (type == typeof(GameObject)) return SceneObject(name);
            if (typeof(MonoBehaviour).IsAssignableFrom(type) && Object.FindObjectOfType(type))
                return Object.FindObjectOfType(type);
            if (typeof(Component).IsAssignableFrom(type)) return SceneObject(name).GetComponent(type);
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                Object asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            return null;
        }

        internal static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            return m;
        }

        static MonoBehaviour[] Live()
        {
            return objects.ToArray().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
        }

        static void Each(MonoBehaviour[] all, string method)
        {
            foreach (MonoBehaviour b in all)
                if (b && b.started && b.enabled && b.gameObject.activeInHierarchy) b.Call(method);
        }

        // Runs one frame of dt seconds of real time; game time advances by dt * Time.timeScale.
        public static void Frame(float dt = 1f / 60f)
        {
            // Unlike Unity, this loop sends no FixedUpdate, OnGUI or physics messages. Only Start,
            // Update, due Invokes, coroutines, LateUpdate and OnWillRenderObject run, in that
            // order.
            Time.frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            MonoBehaviour[] all = Live();
            foreach (MonoBehaviour b in all)
                if (b && !b.started && b.enabled && b.gameObject.activeInHierarchy) { b.started = true; b.Call("Start"); }
            Each(all, "Update");
            foreach (var i in invokes.ToArray())
                if (i.Value.Value <= Time.time && invokes.Remove(i)) Method(i.Key.GetType(), i.Value.Key).Invoke(i.Key, null);
            foreach (Coroutine c in routines.ToArray())
                if (!c.done && routines.Contains(c) && c.readyFrame <= Time.frameCount && c.wakeAt <= Time.time
                    && (c.waitingOn == null || c.waitingOn.done)) Step(c);
            Each(Live(), "LateUpdate");
            all = Live();
            foreach (Camera cam in objects.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Camera>()).ToArray())
            {
                if (!cam.enabled) continue;
                Camera.current = cam;
                Each(all, "OnWillRenderObject");
            }
            Camera.current = null;
            foreach (var d in destroyAt.ToArray())
                if (d.Value <= Time.time) { destroyAt.Remove(d); Object.Destroy(d.Key); }
        }

        public static void Frames(int count) { for (int i = 0; i < count; i++) Frame(); }

        internal static void Step(Coroutine c)
        {
            c.waitingOn = null;
            c.wakeAt = 0f;
            c.readyFrame = Time.frameCount + 1;
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                if (!top.MoveNext()) { c.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                if (y is WaitForSeconds) c.wakeAt = Time.time + ((WaitForSeconds)y).seconds;
                c.waitingOn = y as Coroutine;
                return;
            }
            c.done = true;
            routines.Remove(c);
        }

        // A new run: no scene objects, empty prefs, time running from zero, no keys held.
        public static void Reset()
        {
            Clear();
            Time.timeScale = 1f;
            Time.time = Time.deltaTime = 0f;
            Time.frameCount = 0;
            PlayerPrefs.values.Clear();
            Input.held.Clear();
            Input.mousePosition = Vector3.zero;
            Application.loadedLevel = 0;
        }

        internal static void Clear()
        {
            foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
            objects.Clear();
            pendingWake.Clear();
            destroyAt.Clear();
            routines.Clear();
            invokes.Clear();
            loading = 0;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // Stand-in only: told of each LoadLevel, so that the start can say which scene comes next.
        public static event Action<int> levelLoaded;

        // Ends the current scene; statics and Time.timeScale stay. Scenes are not written, so the
        // next scene's objects are loaded by the tests or the start.
        public static void LoadLevel(int index)
        {
            // The scene's objects are cleared at once here, while Unity's LoadLevel finishes
            // loading only in the next frame.
            EngineHost.Clear();
            loadedLevel = index;
            if (levelLoaded != null) levelLoaded(index);
        }
    }

    public static class PlayerPrefs
    {
        // Saved to this plain file, one "key<TAB>i|s<TAB>value" line each, and read back on the next start.
        public static string path = "PlayerPrefs.txt";
        internal static readonly Dictionary<string, object> values = Read();

        static Dictionary<string, object> Read()
        {
            Dictionary<string, object> read = new Dictionary<string, object>();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 3)
                        read[parts[0]] = parts[1] == "i" ? (object)int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
                }
            return read;
        }

        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }

        public static void Save()
        {
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
        }
    }

    /// <summary>
    /// Only None and Escape exist here; Unity's KeyCode names every key.
    /// </summary>
    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; set; }
        public static bool GetKey(KeyCode key) { return held.Contains(key); }

        // Stand-in only: the host holds a key down or lets it go.
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)(random.Next() / (double)(int.MaxValue - 1)) * (max - min); }
    }

    public static class Debug
    {
        /// <summary>
        /// Log prints nothing here, while Unity writes the message to its console; only LogError
        /// reaches standard error.
        /// </summary>
        public static void Log(object message) { }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180.0);
        public static float Abs(float f) { return Math.Abs(f); }
    }
}
