using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the example does: its scenes, its command reader and the stand-in's frame loop.
static class Game
{
    // The scripts' static fields as they are before the game runs.
    static readonly (FieldInfo field, object value)[] initial = typeof(Shooter).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    // Loads a scene as at a first start: the scripts' static fields back to their initial values, PlayerPrefs as given;
    // returns what the load printed.
    public static string Start(string scene, params (string key, int value)[] prefs)
    {
        // Restoring the snapshot first undoes what an earlier test left in the scripts' statics,
        // such as thrown balls or score. Constants and readonly fields were never captured.
        foreach (var (field, value) in initial) field.SetValue(null, value);
        // Cleared before the given prefs are set, so only those keys exist when the scene loads.
        PlayerPrefs.store.Clear();
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Time.timeScale = 1;
        Engine.quit = false;
        Program.Scenes();
        var output = new StringWriter();
        // Output is redirected before the load, so anything the load prints is part of the return
        // value.
        Console.SetOut(output);
        Engine.Load(scene);
        return output.ToString();
    }

    // Runs the example's commands; returns what they printed.
    public static string Do(params string[] commands)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // One command per line, in the order given.
        Program.Run(new StringReader(string.Join("\n", commands)));
        return output.ToString();
    }

    /// <summary>
    /// Holds the new ball for the given seconds, then lets go over the table.
    /// </summary>
    public static string Throw(float hold) => Do("press new_ball", "wait " + hold, "release table");

    public static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    /// <summary>
    /// Objects without a renderer fall back to their GUITexture's texture.
    /// </summary>
    public static string Texture(string name) => (Find(name).renderer?.material.mainTexture ?? Find(name).GetComponent<GUITexture>().texture).name;

    // The digits that a row of digit renderers shows, highest first.
    public static string Digits(string row) =>
        string.Concat(Enumerable.Range(0, 4).Reverse().Select(i => row + i).Where(n => Find(n).renderer.enabled).Select(Texture));
}
