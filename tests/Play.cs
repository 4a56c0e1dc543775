using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The stand-in's scene, Time and PlayerPrefs are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as a player does, on a fresh install: the MainMenu scene, loaded
/// by the example's Commands, with what the ads stand-in is asked kept in a log.
/// </summary>
public abstract class Play
{
    readonly StringWriter log = new StringWriter();

    protected Play()
    {
        Console.SetOut(log);
        PlayerPrefs.values.Clear();
        Time.timeScale = 1;
        Engine.quit = false;
        Commands.Start();
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines) Commands.Run(line);
    }

    /// <summary>Chooses the level in the menu and loads the GamePlay scene.</summary>
    protected static void Mission(int level) => Run("MainMenu.LeveSelection_Function " + level, "MainMenu.Mission_function mission");

    protected static string Screen(string key) => Commands.Screen().GetValueOrDefault(key);

    protected static T Find<T>() where T : class => Engine.objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);

    protected static GameObject Obj(string name) => Engine.objects.First(g => g.name == name);

    /// <summary>How often the log holds this line since the test began.</summary>
    protected int Logged(string line) => Regex.Matches(log.ToString(), "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count;
}
