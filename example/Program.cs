/*
 * Drives the game scripts from text: the top-level statements load MainMenu, then read console
 * lines until input ends or Application.Quit sets Engine.quit, printing what each line changed.
 * Run turns a line into reflection calls on scene scripts and then steps the engine some frames.
 * Watch wraps the start and every command: it takes Screen before and after and lists only the
 * entries that differ, appear or vanish.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The start: loads MainMenu, then runs one command a line and prints what changed.
Commands.Start().ForEach(Console.WriteLine);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) Commands.Run(line).ForEach(Console.WriteLine);

public static class Commands
{
    public static List<string> Start()
    {
        // The invariant culture makes float.Parse read "1.1" with a dot, and keeps the numbers
        // Screen prints the same on every machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        return Watch(() => Engine.Load("MainMenu"));
    }

    public static List<string> Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        return Watch(() =>
        {
            var frames = 1;
            try { frames = Do(words); }
            catch (Exception e) { Console.WriteLine("cannot do that: " + (e.InnerException ?? e).Message); }
            for (var i = 0; i < frames; i++) Engine.Frame();
        });
    }

    public static Dictionary<string, string> Screen()
    {
        var shown = new Dictionary<string, string> { ["Time.timeScale"] = Time.timeScale.ToString() };
        foreach (var g in Engine.objects)
        {
            shown[g.name] = g.activeInHierarchy ? "shown" : "hidden";
            if (g.GetComponent<Text>() is Text text) shown[g.name + ".text"] = text.text;
            if (g.GetComponent<Image>() is Image image) shown[g.name + ".sprite"] = image.sprite?.name;
            if (g.GetComponent<Button>() is Button button) shown[g.name + ".interactable"] = button.interactable.ToString();
        }
        foreach (var pref in PlayerPrefs.values) shown["PlayerPrefs." + pref.Key] = pref.Value.ToString();
        return shown;
    }

    /// <summary>Lists the changes; a newly loaded scene runs its first frame too.</summary>
    static List<string> Watch(Action act)
    {
        // A load is detected by the load counter rather than by the scene name, so reloading the
        // same scene also counts as a load.
        var loads = Engine.loads;
        var before = Screen();
        act();
        var lines = new List<string>();
        if (Engine.loads != loads)
        {
            Engine.Frame();
            lines.Add("scene " + Engine.scene);
            // After a load the old objects are gone, so only prefs and timeScale are compared. The
            // new scene's objects are then listed unless they are hidden or null.
            before = before.Where(kv => kv.Key.StartsWith("PlayerPrefs.") || kv.Key == "Time.timeScale").ToDictionary();
        }
        var after = Screen();
        foreach (var (key, value) in after)
        {
            if (before.TryGetValue(key, out var old) ? old != value : value is not (null or "hidden")) lines.Add($"  {key}: {value}");
        }
        lines.AddRange(before.Keys.Where(key => !after.ContainsKey(key)).Select(key => $"  {key}: gone"));
        return lines;
    }

    static int Do(string[] words)
    {
        switch (words.FirstOrDefault())
        {
            case null:
                return 1;
            case "wait":
                // A frame is 0.02 s, so seconds are multiplied by 50: "wait 1.1" runs 55 frames.
                return (int)Math.Round(float.Parse(words[1]) * 50);
            case "destroy":
                foreach (var g in GameObject.FindGameObjectsWithTag(words[1])) UnityEngine.Object.Destroy(g);
                // Destroy only queues objects until the end of the first frame. The second frame
                // lets scripts run without the removed objects.
                return 2;
            case "touch":
                Script(words[1]).gameObject.SendMessage("OnTriggerEnter", Collider(words[2]));
                return 1;
        }
        var dot = words[0].IndexOf('.');
        if (dot < 0) throw new ArgumentException("unknown command " + words[0]);
        var script = Script(words[0][..dot]);
        var member = words[0][(dot + 1)..];
        // Exactly three words with "=" set a field. Convert.ChangeType turns text such as "true"
        // into the field's type.
        if (words.Length == 3 && words[1] == "=")
        {
            var field = script.GetType().GetField(member) ?? throw new ArgumentException("no field " + member);
            field.SetValue(script, Convert.ChangeType(words[2], field.FieldType));
            return 1;
        }
        var method = script.GetType().GetMethod(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new ArgumentException("no method " + member);
        // Each parameter takes the next word. Extra words are ignored, and too few throw inside
        // ToArray, where Run catches the error.
        var args = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType));
        Engine.Call(script, member, args.ToArray());
        return 1;
    }

    /// <summary>
    /// Matches the component's type name on the first object in load order, whether or not that
    /// object is active.
    /// </summary>
    static MonoBehaviour Script(string type) =>
        Engine.objects.Select(g => g.GetComponent(type)).OfType<MonoBehaviour>().FirstOrDefault()
            ?? throw new ArgumentException("no " + type + " in this scene");

    static Collider Collider(string tag)
    {
        var collider = GameObject.FindGameObjectWithTag(tag)?.GetComponent<Collider>();
        if (collider != null) return collider;
        // When no active object with this tag has a collider, a bare tagged object is made
        // instead. It is taken out of Engine.objects, so Screen and tag searches never see it.
        var bare = new GameObject(tag) { tag = tag };
        Engine.objects.Remove(bare);
        return bare.AddComponent<Collider>();
    }
}
