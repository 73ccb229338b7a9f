// The start: a small host that does the engine's and the player's part. It reads one command a
// line (from the file named on the command line, or standard input), builds scenes with the
// engine stand-in's scene-loading call, runs frames, and prints what the player would see.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static readonly Assembly game = typeof(MapSelection).Assembly;
    static readonly CultureInfo inv = CultureInfo.InvariantCulture;
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static int Main(string[] args)
    {
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Application.levelLoaded += n => Console.WriteLine("loaded scene " + n);
        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            try { Run(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine("can't do '" + line + "': " + e.Message);
            }
            Report();
        }
        return 0;
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "add": EngineHost.Load(TypeNamed(w[1])); break;
            case "set": Set(w[1], string.Join(" ", w.Skip(2))); break;
            case "pref":
                int i;
                if (int.TryParse(w[2], NumberStyles.Integer, inv, out i)) PlayerPrefs.SetInt(w[1], i);
                else PlayerPrefs.SetString(w[1], string.Join(" ", w.Skip(2)));
                break;
            case "press":
                int dot = w[1].LastIndexOf('.');
                Component target = Scene(w[1].Substring(0, dot));
                MethodInfo m = target.GetType().GetMethod(w[1].Substring(dot + 1), Type.EmptyTypes);
                if (m == null) throw new ArgumentException("no method " + w[1]);
                m.Invoke(target, null);
                break;
            case "key": Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]), true); break;
            case "frames": Frames(int.Parse(w[1], inv)); break;
            case "wait":
                float seconds = float.Parse(w[1], inv), end = Time.time + seconds;
                int count = 0, most = (int)Math.Ceiling(seconds * 60f - 1e-3f);
                while (Time.time < end - 1e-4f && !(Time.timeScale == 0f && count >= most)) { Frames(1); count++; }
                break;
            case "use": Scene(w[1]).gameObject.SendMessage("PickUpItem", Player()); break;
            case "enter": Scene(w[1]).gameObject.SendMessage("OnTriggerEnter", Other(w[2]).GetComponent<Collider>()); break;
            case "exit": Scene(w[1]).gameObject.SendMessage("OnTriggerExit", Other(w[2]).GetComponent<Collider>()); break;
            case "tag": Other(w[1]).tag = w[2]; break;
            case "kill": Kill(int.Parse(w[1], inv), w.Length > 2 && w[2] == "head"); break;
            case "zombie": Zombie(int.Parse(w[1], inv)); break;
            case "show":
                foreach (GameObject go in EngineHost.Objects)
                    if (w.Length == 1 || w.Skip(1).Contains(go.name)) Show(go);
                break;
            case "get":
                object owner; MemberInfo member;
                Resolve(w[1], out owner, out member);
                Console.WriteLine(w[1] + " = " + Format(Value(member, owner)));
                break;
            default: throw new ArgumentException("unknown command " + w[0]);
        }
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            EngineHost.Frame();
            foreach (KeyCode k in Enum.GetValues(typeof(KeyCode))) Input.SetKey(k, false);
            Report();
        }
    }

    // The player object, as the camera of the first-person kit's rig knows it.
    static GameObject Player() { return ((CameraControl)Scene("CameraControl")).playerObj; }

    // Enemy deaths, as the enemy-AI kit would decide them.
    static void Kill(int n, bool head)
    {
        TacticalAI.HealthScript.death_counter += n;
        if (head) TacticalAI.HealthScript.head_shots_counter += n;
        else TacticalAI.HealthScript.Body_shots_counter += n;
    }

    static void Zombie(int n) { CharacterDamage.death_counter += n; }

    static int adsShown;
    static string flashShown;

    // Prints each ad asked for and each message flashed since the last report.
    static void Report()
    {
        for (; adsShown < AdsManager.Instance.asked.Count; adsShown++) Console.WriteLine("ad: " + AdsManager.Instance.asked[adsShown]);
        if (ScoreFlash.last != flashShown) Console.WriteLine("flash: " + (flashShown = ScoreFlash.last));
    }

    static Type TypeNamed(string name)
    {
        Type t = game.GetTypes().FirstOrDefault(x => x.FullName == name || x.Name == name);
        if (t == null) throw new ArgumentException("unknown type " + name);
        return t;
    }

    static Component Scene(string typeName)
    {
        Component c = (Component)UnityEngine.Object.FindObjectOfType(TypeNamed(typeName));
        if (c == null) throw new ArgumentException("no " + typeName + " in the scene");
        return c;
    }

    static GameObject Other(string name)
    {
        return EngineHost.Objects.FirstOrDefault(o => o.name == name) ?? EngineHost.SceneObject(name);
    }

    // TYPE.FIELD[.MEMBER...]: a field of the scene's TYPE, or a static field.
    static void Resolve(string path, out object owner, out MemberInfo member)
    {
        string[] parts = path.Split('.');
        int k = parts.Length - 1;
        Type type = null;
        while (k > 0 && type == null) { type = game.GetTypes().FirstOrDefault(x => x.FullName == string.Join(".", parts.Take(k))); if (type == null) k--; }
        if (type == null) { type = TypeNamed(parts[0]); k = 1; }
        member = Member(type, parts[k]);
        owner = member is FieldInfo && ((FieldInfo)member).IsStatic ? null : (object)Scene(type.FullName);
        for (k++; k < parts.Length; k++)
        {
            owner = Value(member, owner);
            member = Member(owner.GetType(), parts[k]);
        }
    }

    static MemberInfo Member(Type type, string name)
    {
        MemberInfo m = (MemberInfo)type.GetField(name, Any) ?? type.GetProperty(name, Any);
        if (m == null) throw new ArgumentException("no field " + name + " in " + type.Name);
        return m;
    }

    static object Value(MemberInfo m, object owner)
    {
        return m is FieldInfo ? ((FieldInfo)m).GetValue(owner) : ((PropertyInfo)m).GetValue(owner);
    }

    static void Set(string path, string text)
    {
        object owner; MemberInfo member;
        Resolve(path, out owner, out member);
        Type t = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
        object value = t == typeof(string) ? text : Convert.ChangeType(text, t, inv);
        if (member is FieldInfo) ((FieldInfo)member).SetValue(owner, value);
        else ((PropertyInfo)member).SetValue(owner, value);
    }

    static string Format(object v)
    {
        return v is float ? ((float)v).ToString(inv) : v == null ? "null" : v.ToString();
    }

    static void Show(GameObject go)
    {
        string line = go.name + (go.activeInHierarchy ? " (active)" : " (inactive)");
        foreach (Graphic g in go.GetComponentsInChildren<Graphic>(true).Where(g => g.gameObject == go))
            line += g is Text ? " text \"" + ((Text)g).text.Replace("\n", "\\n") + "\"" : " color " + g.color;
        Console.WriteLine(line);
    }
}
