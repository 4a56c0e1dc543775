/*
 * Base for the menu tests: its constructor resets the static state all tests share and restarts
 * the command layer, which is why the assembly turns off parallel test runs. The helpers forward
 * command lines, compare screen values, find scene objects and count captured console lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    readonly StringWriter log = new StringWriter();

    protected Play()
    {
        // Console output goes to this instance's log, so Logged counts what was printed since this
        // test began.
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

    protected static void Mission(int level) => Run("MainMenu.LeveSelection_Function " + level, "MainMenu.Mission_function mission");

    /// <summary>The screen's values under these keys, joined by "|"; "(none)" where missing.</summary>
    protected static void Sees(string expected, params string[] keys)
    {
        var screen = Commands.Screen();
        Assert.Equal(expected, string.Join("|", keys.Select(key => screen.GetValueOrDefault(key) ?? "(none)")));
    }

    protected static GameObject Obj(string name) => Engine.objects.First(g => g.name == name);

    protected int Logged(string line) => log.ToString().Split('\n').Count(logged => logged == line);
}
