// The start: a small host that does the engine's and the player's part. It reads one command a
// line (from the file named on the command line, or standard input), builds scenes with the
// engine stand-in's scene-loading call, runs frames, and prints what the player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Type names in commands are looked up only among the types of the assembly that declares
    /// MapSelection.
    /// </summary>
    static readonly Assembly game = typeof(MapSelection).Assembly;
    static readonly CultureInfo inv = CultureInfo.InvariantCulture;
    /// <summary>
    /// Members of any visibility, static or instance, so get and set can reach private fields and
    /// properties too.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    static int Main(string[] args)
    {
        // A file named as the first argument is read as a script; otherwise commands come from
        // standard input until it ends.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        Application.levelLoaded += n => Console.WriteLine("loaded scene " + n);
        string line;
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            // Words are split on any whitespace with empties dropped, so w[0] always exists. A
            // command that throws, including a missing argument word, is reported and the loop
            // goes on. Errors raised inside reflected calls are unwrapped first, so the game's own
            // message is printed.
            try { Run(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine("can't do '" + line + "': " + e.Message);
            }
            // The report follows every line, failed ones included, so ads and flashes caused
            // before a failure are still printed.
            Report();
        }
        return 0;
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "add":
                // With a path (the words after the type), the component is got from the object at
                // that hierarchy path, made as needed. Without one, a fresh scene object named
                // after the type is loaded.
                Component added = w.Length > 2 ? At(string.Join(" ", w.Skip(2))).GetComponent(TypeNamed(w[1])) : EngineHost.Load(TypeNamed(w[1]));
                // The first-person kit's rig: the camera's player object carries the player.
                if (added is CameraControl) Player().GetComponent<FPSPlayer>();
                break;
            case "set": Set(w[1], string.Join(" ", w.Skip(2))); break;
            case "pref":
                int i;
                // A whole number is saved as an int: "pref Level 3" stores 3. Anything else saves
                // the rest of the line as a string: "pref Name A B" stores "A B".
                if (int.TryParse(w[2], NumberStyles.Integer, inv, out i)) PlayerPrefs.SetInt(w[1], i);
                else PlayerPrefs.SetString(w[1], string.Join(" ", w.Skip(2)));
                break;
            case "press":
                // Splitting at the last dot keeps a namespace in the type part, so
                // "TacticalAI.HealthScript.M" names method M.
                int dot = w[1].LastIndexOf('.');
                Component target = Scene(w[1].Substring(0, dot));
                // Overloads are told apart only by name and by how many words their parameters
                // take; among equal counts the first found wins.
                MethodInfo m = target.GetType().GetMethods().FirstOrDefault(x => x.Name == w[1].Substring(dot + 1)
                    && x.GetParameters().Sum(p => Words(p.ParameterType)) == w.Length - 2);
                if (m == null) throw new ArgumentException("no method " + w[1] + " of " + (w.Length - 2) + " values");
                // next walks the argument words. For a method taking (int, Vector3), "press T.M 1
                // 2 3 4" gives the int w[2] and the Vector3 w[3..5].
                int next = 2;
                object result = m.Invoke(target, m.GetParameters().Select(p =>
                {
                    int n = Words(p.ParameterType);
                    next += n;
                    return Parse(string.Join(" ", w.Skip(next - n).Take(n)), p.ParameterType);
                }).ToArray());
                if (m.ReturnType != typeof(void)) Console.WriteLine(w[1] + " = " + Format(result));
                break;
            case "click":
                // The mouse position is set, in screen pixels, before OnMouseDown is sent, so a
                // handler reading Input.mousePosition sees the click point.
                Input.mousePosition = new Vector3(float.Parse(w[2], inv), float.Parse(w[3], inv), 0f);
                Scene(w[1]).gameObject.SendMessage("OnMouseDown");
                break;
            // Frames lets every key go after each frame, so a pressed key is seen by exactly one
            // frame's scripts.
            case "key": Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]), true); break;
            case "frames": Frames(int.Parse(w[1], inv)); break;
            case "wait":
                float seconds = float.Parse(w[1], inv), end = Time.time + seconds;
                // With Time.timeScale at 0, game time never advances, so the loop is capped at the
                // real-time frame count instead. For "wait 0.5", most = ceil(30 - 0.001) = 30. The
                // small subtraction keeps float noise such as 30.000002 from rounding up to 31.
                int count = 0, most = (int)Math.Ceiling(seconds * 60f - 1e-3f);
                // The 1e-4 allowance stops the summed 1/60 steps, which land a hair short of end,
                // from running one frame too many.
                while (Time.time < end - 1e-4f && !(Time.timeScale == 0f && count >= most)) { Frames(1); count++; }
                break;
            case "use": Scene(w[1]).gameObject.SendMessage("PickUpItem", Player()); break;
            // Other makes the named object if none exists; the collider is then looked up on it.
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
                // Only the final link of the chain matters here: its member is read from its
                // owner.
                var last = Resolve(w[1]).Last();
                Console.WriteLine(w[1] + " = " + Format(Value(last.Value, last.Key)));
                break;
            default: throw new ArgumentException("unknown command " + w[0]);
        }
    }

    /// <summary>
    /// Keys are let go and a report is printed after every frame, so each ad or flash is listed
    /// right after the frame that caused it.
    /// </summary>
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
        // adsShown counts entries already printed; asked only grows, so each request is printed
        // once.
        for (; adsShown < AdsManager.Instance.asked.Count; adsShown++) Console.WriteLine("ad: " + AdsManager.Instance.asked[adsShown]);
        // A message is printed only when it differs from the last one printed, so pushing the same
        // text twice in a row prints it once.
        if (ScoreFlash.last != flashShown) Console.WriteLine("flash: " + (flashShown = ScoreFlash.last));
    }

    static Type TypeNamed(string name)
    {
        // A short name matches the first type in the assembly's order; a full name picks out one
        // of two same-named types.
        Type t = game.GetTypes().FirstOrDefault(x => x.FullName == name || x.Name == name);
        if (t == null) throw new ArgumentException("unknown type " + name);
        return t;
    }

    static Component Scene(string typeName)
    {
        // The first live instance found; none is an error rather than null.
        Component c = (Component)UnityEngine.Object.FindObjectOfType(TypeNamed(typeName));
        if (c == null) throw new ArgumentException("no " + typeName + " in the scene");
        return c;
    }

    static GameObject Other(string name)
    {
        return EngineHost.Objects.FirstOrDefault(o => o.name == name) ?? EngineHost.SceneObject(name);
    }

    // The object at a hierarchy path ("A/B/C"), made with its parents as needed.
    static GameObject At(string path)
    {
        // For "Canvas/Panel", a root Canvas is found or made, then a Panel whose parent is that
        // Canvas. Matching on parent too keeps same-named objects at other places apart.
        GameObject go = null;
        foreach (string name in path.Split('/'))
        {
            Transform parent = go ? go.transform : null;
            GameObject found = EngineHost.Objects.FirstOrDefault(o => o.name == name && o.transform.parent == parent);
            if (!found) { found = EngineHost.SceneObject(name); found.transform.parent = parent; }
            go = found;
        }
        return go;
    }

    // TYPE.FIELD[.MEMBER...]: a field of the scene's TYPE, or a static field or property. Gives each
    // owner along the path with its member, the last one's member being the one named.
    static List<KeyValuePair<object, MemberInfo>> Resolve(string path)
    {
        string[] parts = path.Split('.');
        int k = parts.Length - 1;
        Type type = null;
        // The longest dotted prefix before the last part is tried as a full type name, shrinking
        // one part at a time. For "TacticalAI.HealthScript.death_counter", k = 2 matches at once
        // and the member is death_counter.
        while (k > 0 && type == null) { type = game.GetTypes().FirstOrDefault(x => x.FullName == string.Join(".", parts.Take(k))); if (type == null) k--; }
        // No full-name match means the first part is a short type name, and the member comes next.
        if (type == null) { type = TypeNamed(parts[0]); k = 1; }
        MemberInfo member = Member(type, parts[k]);
        bool isStatic = member is FieldInfo ? ((FieldInfo)member).IsStatic : ((PropertyInfo)member).GetGetMethod(true).IsStatic;
        // A static member has no owner; an instance member is read from the scene's one object of
        // that type.
        var chain = new List<KeyValuePair<object, MemberInfo>> { new KeyValuePair<object, MemberInfo>(isStatic ? null : Scene(type.FullName), member) };
        for (k++; k < parts.Length; k++)
        {
            object owner = Value(chain.Last().Value, chain.Last().Key);
            // Each later part is a member of the value just read, looked up by that value's
            // runtime type.
            chain.Add(new KeyValuePair<object, MemberInfo>(owner, Member(owner.GetType(), parts[k])));
        }
        return chain;
    }

    static MemberInfo Member(Type type, string name)
    {
        // A field wins over a property of the same name.
        MemberInfo m = (MemberInfo)type.GetField(name, Any) ?? type.GetProperty(name, Any);
        if (m == null) throw new ArgumentException("no field " + name + " in " + type.Name);
        return m;
    }

    static object Value(MemberInfo m, object owner)
    {
        return m is FieldInfo ? ((FieldInfo)m).GetValue(owner) : ((PropertyInfo)m).GetValue(owner);
    }

    // Sets the value; a struct changed on the way is written back up the path.
    static void Set(string path, string text)
    {
        var chain = Resolve(path);
        MemberInfo member = chain.Last().Value;
        object value = Parse(text, member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType);
        // Reading a struct boxes a copy, so changing it alone would be lost. Take "T.v.x" with v a
        // Vector3 field: the chain is (t, v) then (boxed v, x). First x is set on the box. The box
        // is a value type, so it then becomes the value written to v on t. Writing stops at the
        // first owner that is a reference or null (static).
        for (int k = chain.Count - 1; k >= 0; k--)
        {
            object owner = chain[k].Key;
            if (chain[k].Value is FieldInfo) ((FieldInfo)chain[k].Value).SetValue(owner, value);
            else ((PropertyInfo)chain[k].Value).SetValue(owner, value);
            if (owner == null || !owner.GetType().IsValueType) break;
            value = owner;
        }
    }

    // The words a value of type t is written in: a struct's numbers in field order, else one.
    static int Words(Type t)
    {
        // A Vector3 takes three words, an int or enum one, and a string one.
        return t.IsValueType && !t.IsPrimitive && !t.IsEnum ? t.GetFields(BindingFlags.Public | BindingFlags.Instance).Length : 1;
    }

    static object Parse(string text, Type t)
    {
        if (t == typeof(string)) return text;
        // Primitives are converted with the invariant culture, so "0.5" is read the same on any
        // machine.
        if (!t.IsValueType || t.IsPrimitive || t.IsEnum) return Convert.ChangeType(text, t, inv);
        FieldInfo[] fields = t.GetFields(BindingFlags.Public | BindingFlags.Instance);
        string[] numbers = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (numbers.Length != fields.Length) throw new ArgumentException("a " + t.Name + " is written as " + fields.Length + " numbers");
        object value = Activator.CreateInstance(t);
        // A struct's words fill its public fields in declaration order, each parsed by that
        // field's type.
        for (int i = 0; i < fields.Length; i++) fields[i].SetValue(value, Parse(numbers[i], fields[i].FieldType));
        return value;
    }

    static string Format(object v)
    {
        // Floats use the invariant culture to match what Parse accepts.
        return v is float ? ((float)v).ToString(inv) : v == null ? "null" : v.ToString();
    }

    static void Show(GameObject go)
    {
        string line = go.name + (go.activeInHierarchy ? " (active)" : " (inactive)");
        // Only graphics on this object itself, inactive ones included, are listed. A Text gives
        // its text, with line breaks escaped to keep the output on one line; any other graphic
        // gives its colour.
        foreach (Graphic g in go.GetComponentsInChildren<Graphic>(true).Where(g => g.gameObject == go))
            line += g is Text ? " text \"" + ((Text)g).text.Replace("\n", "\\n") + "\"" : " color " + g.color;
        Console.WriteLine(line);
    }
}
