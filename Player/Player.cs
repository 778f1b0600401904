// The start: the stand-in for the Unity player. It loads scene Index, runs the frames and takes typed
// commands, one a line (see ../shared/DESIGN.md); scenes, prefabs and art are placeholders (Scenes.cs).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// The save folder is the word after --data, or "save" if --data is missing or is the last
    /// argument.
    /// </summary>
    public static void Main(string[] args)
    {
        int i = Array.IndexOf(args, "--data");
        Start(i >= 0 && i + 1 < args.Length ? args[i + 1] : "save");
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null) Command(line);
    }

    /// <summary>
    /// The order matters. The folder must exist before Host.Reset gets its full path, and the
    /// assets must be registered before the Index scene builds.
    /// </summary>
    public static void Start(string dataPath)
    {
        Directory.CreateDirectory(dataPath);
        Host.Reset(Path.GetFullPath(dataPath));
        Scenes.RegisterAssets();
        Host.BuildScene = Scenes.Build;
        Load("Index");
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Host.Frame();
    }

    public static void Command(string line)
    {
        // Empty entries are dropped, so repeated spaces count as one. rest joins the words from
        // the third onward with single spaces; for example, "click A.B  x  y" gives "x y".
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        string rest = w.Length > 2 ? string.Join(" ", w.Skip(2)) : null;
        switch (w[0])
        {
            case "load": Load(w[1]); break;
            case "click": Click(w[1], rest); Host.Frame(); break;
            case "set": Set(w[1], rest ?? string.Empty); break;
            // x and z come from the third and fourth words, and y is always 0. With fewer words
            // the object goes to the origin.
            case "add": Scenes.Add(w[1], w.Length > 3 ? new Vector3(Num(w[2]), 0, Num(w[3])) : Vector3.zero); Host.Frame(); break;
            // Numbers are read in pairs after the command, and an odd last number is ignored.
            // "touch 1 2 3" touches only (1, 2).
            case "touch": Host.Touch(Enumerable.Range(0, (w.Length - 1) / 2).Select(k => new Vector2(Num(w[1 + 2 * k]), Num(w[2 + 2 * k]))).ToArray()); Host.Frame(); break;
            case "release": Host.Release(); Host.Frame(); break;
            // Seconds become frames at 60 a second, so "wait 0.5" runs 30 frames, stopping early
            // if a quit is requested.
            case "wait": for (int n = Mathf.RoundToInt(Num(w[1]) * 60); n > 0 && !Host.QuitRequested; n--) Host.Frame(); break;
            case "show": Show(); break;
            default: Console.Error.WriteLine("unknown command: " + w[0]); break;
        }
    }

    static float Num(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    /// <summary>The N-th (from 0) active component of the type named in TYPE[#N].MEMBER, and the member's name.</summary>
    public static (Component target, string member) Find(string path)
    {
        // The member is whatever follows the last dot. "Text#2.text" picks the third active Text
        // component in Host.Objects order, and a name without # picks the first.
        int dot = path.LastIndexOf('.');
        string type = path.Substring(0, dot);
        int n = 0, hash = type.IndexOf('#');
        if (hash >= 0) { n = int.Parse(type.Substring(hash + 1)); type = type.Substring(0, hash); }
        var found = Host.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Component>()).Where(c => c.GetType().Name == type).ElementAtOrDefault(n);
        if (found == null) Console.Error.WriteLine("no active " + path.Substring(0, dot));
        return (found, path.Substring(dot + 1));
    }

    static void Click(string path, string arg)
    {
        var (target, name) = Find(path);
        if (target == null) return;
        // The first public method with that name that takes no argument, or exactly one if an
        // argument was given.
        var method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (arg == null ? 0 : 1));
        if (method == null) { Console.Error.WriteLine("no method " + path); return; }
        // The argument is converted to the parameter's type with the invariant culture, so "1.5"
        // becomes a float. Exceptions thrown by the method arrive wrapped, and the inner one is
        // printed.
        try { method.Invoke(target, arg == null ? null : new[] { Convert.ChangeType(arg, method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) }); }
        catch (TargetInvocationException e) { Console.Error.WriteLine("error: " + path + ": " + e.InnerException); }
    }

    static void Set(string path, string value)
    {
        var (target, name) = Find(path);
        var field = target?.GetType().GetField(name);
        if (field == null) { Console.Error.WriteLine("no field " + path); return; }
        object current = field.GetValue(target);
        // For InputField, Text and Slider fields, the value is set on the existing UI object
        // instead of replacing the field.
        if (current is InputField input) input.text = value;
        else if (current is Text text) text.text = value;
        else if (current is Slider slider) slider.value = Num(value);
        else field.SetValue(target, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
    }

    static void Show()
    {
        foreach (var g in Host.Objects.Where(g => g.activeInHierarchy))
        {
            // Disabled Text components are skipped, while TextMesh components are always printed.
            // A button is listed as "(off)" only if it is enabled but not interactable.
            foreach (var t in g.GetComponents<Text>()) if (t.enabled) Print(g, t.text);
            foreach (var t in g.GetComponents<TextMesh>()) Print(g, t.text);
            foreach (var b in g.GetComponents<Button>()) if (b.enabled && !b.interactable) Print(g, "(off)");
        }
    }

    /// <summary>
    /// Newlines are escaped so that each printed item stays on one output line.
    /// </summary>
    static void Print(GameObject g, string text) => Host.Output(g.name + ": " + text.Replace("\n", "\\n"));
}
