/*
 * Builds each scene in code: Register hands both builders to Engine, and Load clears all objects
 * before calling one of them. A builder creates named objects through Obj, attaches scripts and
 * sets the fields the scenarios need. It then calls Fill, which gives each public field that is
 * still null a placeholder named after the field. Obj caches objects by name in placed, so every
 * mention of a name within one build, including Fill's, yields the same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The two scenes, built as Unity would load them, with a placeholder for each named field.</summary>
public static class Scenes
{
    /// <summary>
    /// Matched against whole object names, and applied only when Obj first creates an object.
    /// </summary>
    static readonly string[] hidden =
    {
        "Guns_Selection", "Level_Selection", "Guns_Store", "Exit_game", "characterPop", "Loading", "CashShop", "CoinShop",
        "WeaponShop", "weapon_2nd", "GunChanger", "weaponStore", "GamePOP", "GamePause", "Cam2", "fire_on", "SurvivePOP",
    };

    // The inspector's array lengths; the rest hold the 12 guns.
    static readonly Dictionary<string, int> sizes = new()
    {
        ["Child_Lock"] = 3, ["Equiped"] = 3, ["LevelSelection_Sprite"] = 15, ["LevelSelection_Button"] = 16,
        ["DumyPlayer"] = 2, ["spawnPoints_dumy"] = 2, ["Guns_button"] = 11, ["Objective"] = 15,
    };

    /// <summary>
    /// Reset at the start of each builder, because Load has emptied Engine.objects and objects from
    /// the previous scene must not be reused.
    /// </summary>
    static Dictionary<string, GameObject> placed;

    public static void Register()
    {
        Engine.Register("MainMenu", BuildMainMenu);
        Engine.Register("GamePlay", BuildGamePlay);
    }

    static void BuildMainMenu()
    {
        placed = new();
        var menu = Script<MainMenu>("MainMenu");
        menu.Guns_names = new[] { "Pistol", "Revolver", "Uzi", "Shotgun", "MP5", "AK47", "M4", "Scar", "Sniper", "Rocket", "Laser", "Minigun" };
        menu.Price = Enumerable.Range(0, 12).Select(i => i * 100).ToArray();
        menu.Cash = Enumerable.Range(0, 12).Select(i => i * 50).ToArray();
        Fill(menu);
        var store = Script<InAppStore>("InAppStore");
        store.MainStore = Obj("Guns_Store");
        store.Home = Obj("Main_Menu");
        Fill(store);
        var map = Script<ImageMove>("LevelMap");
        map.speed = 500;
        // A non-null array of 15 empty slots, so Fill skips it and the slots stay null.
        map.Mybutton = new Transform[15];
        Fill(map);
        // Runs after Fill, so LevelSelection_Button holds the 16 buttons from sizes. Each button
        // hangs under map.level, 100 apart on x, so moving level's transform later carries them
        // all.
        for (var k = 0; k < menu.LevelSelection_Button.Length; k++)
        {
            menu.LevelSelection_Button[k].interactable = false;
            menu.LevelSelection_Button[k].transform.parent = map.level.transform;
            menu.LevelSelection_Button[k].transform.position = new Vector3(k * 100, 0, 0);
        }
    }

    static void BuildGamePlay()
    {
        placed = new();
        var popup = Script<SurviveMission>("SurvivePOP");
        Fill(popup);
        popup.Time.transform.parent = popup.transform;
        // Later Obj and Script calls for Player return this same object and ignore their own tag
        // argument.
        var player = Obj("Player", "Player");
        player.AddComponent<CharacterController>();
        var control = Script<playercontroller>("Player");
        control.health = 500;
        control.speed = 5;
        Fill(control);
        Fill(Script<weaponselector>("Player"));

        // The two character objects stay in placed but leave Engine.objects. Fill below reuses
        // them for TaskPrefrm's two-item DumyPlayer array, yet they are never shown, updated or
        // found by tag.
        foreach (var prefab in new[] { "DumyPlayer0", "DumyPlayer1" }) Engine.objects.Remove(Obj(prefab));
        var manager = Script<GamePlayManagar>("GamePlayManagar");
        Fill(manager);
        // Parented under GamePOP, which starts hidden, so the image counts as hidden until GamePOP
        // is shown.
        Component<Image>("GamePOP_Image").transform.parent = manager.GamePOP.transform;
        Component<Image>("MissionButton");
        var timer = Script<Timer>("Timer");
        timer.LevelTime = new[] { 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4 };
        Component<Text>("Timer");

        // Both turrets and the helicopter carry the Enemy tag, so "destroy Enemy" removes all
        // three.
        Script<GunAI>("Turret", "Enemy").muzzlejet = Component<ParticleSystem>("muzzlejet").gameObject;
        Script<GunAI_2>("Turret2", "Enemy").muzzlejet = Component<ParticleSystem>("muzzlejet2").gameObject;
        Obj("Turret").transform.position = new Vector3(0, 0, 10);
        Obj("Turret2").transform.position = new Vector3(10, 0, 0);
        Obj("Helicopter", "Enemy").transform.position = new Vector3(0, 20, 0);
        Component<SplineController>("Helicopter").SpeedInput(2);
        var helicopter = Script<Helicopter>("Helicopter");
        helicopter.cur_EnemyHealth = 10;
        Fill(helicopter);
        Component<Animator>("Animater");

        var task = Script<TaskPrefrm>("TaskPrefrm");
        Fill(task);
        task.spawnPoints_dumy[0].position = new Vector3(5, 0, -20);
        task.spawnPoints_dumy[1].position = new Vector3(-5, 0, -20);
        Script<crate>("crate");

        var group = Script<WaypointGroup>("Waypoints");
        // The waypoints lie on x = 20 at z 5, 10 and 100, and are added to the group as children
        // in that order.
        foreach (var z in new[] { 5, 10, 100 })
        {
            Obj("Waypoint" + z).transform.position = new Vector3(20, 0, z);
            Obj("Waypoint" + z).transform.parent = group.transform;
        }
        Component<BoxCollider>("Jeep");
        var jeep = Script<JeepAI>("Jeep");
        jeep.jeep = Component<CharacterController>("Jeep");
        jeep.waypoint_Group = group;
        jeep.player = player.transform;
        jeep.rotationSpeed = 5;
        jeep.tyer_speed = 200;
        Fill(jeep);
        // The parts are parented before the jeep moves, so the move to (20, 0, 0) shifts them by
        // the same offset.
        foreach (var part in new[] { "Player_postion", "Tyer1", "Tyer2", "Tyer3", "Tyer4" }) Obj(part).transform.parent = jeep.transform;
        jeep.transform.position = new Vector3(20, 0, 0);
        Script<JeepAttack>("JeepAttack");

        var train = Obj("PlayerTrain", "playertrain");
        train.transform.position = new Vector3(-50, 0, 0);
        Component<BoxCollider>("PlayerTrain");
        Component<SplineController>("PlayerTrain");
        Obj("TrainSpeed").transform.parent = train.transform;
        Fill(Script<TrainSpeed>("TrainSpeed"));
        Obj("speed_Cahnge1").tag = "speed";
        Obj("EnemyTrain", "enemytrain").transform.position = new Vector3(-60, 0, 0);
        Component<BoxCollider>("EnemyTrain");
        Component<SplineController>("EnemyTrain");
        Fill(Script<Train_Jump>("Train_Jump"));
    }

    /// <summary>
    /// The first call for a name fixes its tag and starting state. Later calls return the cached
    /// object unchanged.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged")
    {
        if (!placed.TryGetValue(name, out var g))
        {
            placed[name] = g = new GameObject(name) { tag = tag };
            g.SetActive(!hidden.Contains(name));
        }
        return g;
    }

    static T Component<T>(string name) where T : Component, new() => Obj(name).GetComponent<T>() ?? Obj(name).AddComponent<T>();

    /// <summary>A script, with the AudioSource that its clicks play.</summary>
    static T Script<T>(string name, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        // Each call adds a new T even when the object already has one, while the AudioSource is
        // added only once.
        Obj(name, tag);
        Component<AudioSource>(name);
        return Obj(name).AddComponent<T>();
    }

    static void Fill(MonoBehaviour script)
    {
        foreach (var field in script.GetType().GetFields())
        {
            // Value-type fields box to non-null, so like static fields they are left as they are.
            if (field.IsStatic || field.GetValue(script) != null) continue;
            var type = field.FieldType;
            if (!type.IsArray)
            {
                field.SetValue(script, Make(type, field.Name));
                continue;
            }
            // The length comes from sizes, or 12 otherwise. For example, Guns gets Guns0 to
            // Guns11, while DumyPlayer gets two items.
            var items = Array.CreateInstance(type.GetElementType(), sizes.GetValueOrDefault(field.Name, 12));
            for (var i = 0; i < items.Length; i++) items.SetValue(Make(type.GetElementType(), field.Name + i), i);
            field.SetValue(script, items);
        }
    }

    /// <summary>
    /// Any other type gives null, so fields of that type, or the items of such arrays, stay empty.
    /// </summary>
    static object Make(Type type, string name) =>
        type == typeof(GameObject) ? Obj(name) :
        type == typeof(Transform) ? Obj(name).transform :
        type == typeof(Sprite) ? new Sprite { name = name } :
        type == typeof(Text) ? Component<Text>(name) :
        type == typeof(Image) ? Component<Image>(name) :
        type == typeof(Button) ? Component<Button>(name) : null;
}
