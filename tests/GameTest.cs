using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, each test from a clean scene with its own PlayerPrefs file.</summary>
public abstract class GameTest : IDisposable
{
    // The scripts' static fields as a new process has them, put back before each start.
    static readonly List<(FieldInfo field, object value)> Initial = typeof(GeneralManager).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly)
        .Select(f => (f, f.GetValue(null))).ToList();

    protected readonly string Prefs = Path.GetTempFileName();

    /// <summary>A start of the game: the saved PlayerPrefs lines (if given) are written first.</summary>
    protected void Start(string scene = Scenes.First, params string[] saved)
    {
        if (saved.Length > 0)
            File.WriteAllLines(Prefs, saved);
        foreach (var (field, value) in Initial)
            field.SetValue(null, value);
        Engine.Reset(Prefs);
        Scenes.Register();
        Engine.LoadScene(scene);
    }

    /// <summary>Starts and waits for the menu.</summary>
    protected void Menu(params string[] saved)
    {
        Start(Scenes.First, saved);
        Run("wait 6.1");
    }

    /// <summary>From the menu into the puzzle's level.</summary>
    protected void Puzzle(int level, params string[] saved)
    {
        Menu(saved);
        Run("tap Game_Puzzle", "tap Level" + level, "wait 1.3");
    }

    /// <summary>Runs the host's commands and gives back what they printed.</summary>
    protected List<string> Run(params string[] commands)
    {
        int mark = Engine.Lines.Count;
        foreach (string command in commands)
            Player.Run(command);
        return Engine.Lines.Skip(mark).ToList();
    }

    /// <summary>The phone's side that answers paid, as only a test may put in.</summary>
    protected class PaidActivity : UnityEngine.Android.PhoneActivity
    {
        protected override void Buy(string product) => UnitySendMessage("AndroidInApp", "KupljenInApp", product);
    }

    /// <summary>The scene's object of that name, active or not.</summary>
    protected static GameObject Object(string name) => GameObject.Find(name) ?? Engine.FindAny(name);
    protected static string Sprite(string name) => Object(name).GetComponent<SpriteRenderer>().sprite.name;
    protected string[] Saved() => File.ReadAllLines(Prefs);

    public void Dispose()
    {
        File.Delete(Prefs);
        Assert.DoesNotContain(Engine.Lines, line => line.StartsWith("exception:"));
    }
}
