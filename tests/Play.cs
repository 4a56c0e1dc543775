using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene, Time and PlayerPrefs are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the program fresh, through the example's Commands, logging its output.</summary>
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

    /// <summary>What the screen shows under these keys, joined by "|"; "(none)" where nothing is.</summary>
    protected static void Sees(string expected, params string[] keys)
    {
        var screen = Commands.Screen();
        Assert.Equal(expected, string.Join("|", keys.Select(key => screen.GetValueOrDefault(key) ?? "(none)")));
    }

    protected static GameObject Obj(string name) => Engine.objects.First(g => g.name == name);

    /// <summary>How often the log holds this line since the test began.</summary>
    protected int Logged(string line) => log.ToString().Split('\n').Count(logged => logged == line);
}
