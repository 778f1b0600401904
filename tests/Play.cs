// Test side: runs the Player in-process, from src/ as the game runs, on a new save folder, and keeps what it prints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
    public readonly List<string> Lines = new List<string>();
    public readonly string Data;

    public Play(string data = null)
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "src", "Game.csproj"))) dir = Path.GetDirectoryName(dir);
        // Relative paths then resolve from src/, as they do when the game runs.
        Directory.SetCurrentDirectory(Path.Combine(dir, "src"));
        // A new temp folder for each instance, so no save carries over between tests.
        Data = data ?? Path.Combine(Path.GetTempPath(), "bfp-" + Guid.NewGuid().ToString("N"));
        // Output is a process-wide hook, which is why tests never run in parallel.
        Host.Output = Lines.Add;
        Player.Start(Data);
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public List<string> Run(params string[] commands)
    {
        // Only lines printed after this point are returned.
        int from = Lines.Count;
        foreach (var c in commands) Player.Command(c);
        return Lines.Skip(from).ToList();
    }

    /// <summary>What `show` prints for the object, or null.</summary>
    public string Shown(string name) => Run("show").Where(l => l.StartsWith(name + ": ")).Select(l => l.Substring(name.Length + 2)).FirstOrDefault();

    public static T Get<T>(int n = 0) where T : Component => (T)Player.Find(typeof(T).Name + "#" + n + ".x").target;
}
