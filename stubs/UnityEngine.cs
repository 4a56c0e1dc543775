// Stand-in for the Unity engine: only the members that the scripts call, plus Engine, the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    public string name;

    public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Only the name, tag, position, rotation and active state are copied. Unlike Unity's
        // Instantiate, no components or children come along.
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        copy.SetActive(original.activeSelf);
        return copy;
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public readonly Transform transform;
    internal readonly List<Component> components = new();
    public bool activeSelf { get; private set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    /// <summary>
    /// Deactivating calls no OnDisable, and scripts on child objects get neither call, unlike
    /// Unity.
    /// </summary>
    public void SetActive(bool value)
    {
        if (value == activeSelf) return;
        activeSelf = value;
        foreach (var b in components.OfType<MonoBehaviour>().ToList())
        {
            if (value) Engine.Call(b, "OnEnable");
            else Engine.routines.RemoveAll(r => r.owner == b);
        }
    }

    /// <summary>
    /// Unity's AddComponent runs Awake, and on an active object OnEnable, at once. Here neither
    /// runs, and Start waits for the next Frame.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() where T : class => transform as T ?? components.OfType<T>().FirstOrDefault();

    public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

    /// <summary>
    /// A method that no component has is skipped silently, where Unity's default logs an error.
    /// </summary>
    public void SendMessage(string method, object value)
    {
        foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, method, value);
    }

    public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

    /// <summary>
    /// Any tag string is accepted here, whereas Unity throws for a tag that is not defined.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) =>
        Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;

    public void Invoke(string method, float time) =>
        Engine.invokes.Add(new Engine.Pending { owner = this, method = method, due = Engine.clock + time });

    public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.owner == this);

    public void CancelInvoke(string method) => Engine.invokes.RemoveAll(i => i.owner == this && i.method == method);

    /// <summary>
    /// Runs even on an inactive object, which Unity refuses with an error, and returns nothing
    /// instead of a Coroutine.
    /// </summary>
    public void StartCoroutine(IEnumerator routine)
    {
        var r = new Engine.Pending { owner = this, routine = routine };
        Engine.routines.Add(r);
        Engine.Step(r);
    }
}

public class Transform : Component
{
    Vector3 place;
    Transform above;
    readonly List<Transform> children = new();

    /// <summary>
    /// Setting rotation neither turns nor moves child transforms, unlike Unity.
    /// </summary>
    public Quaternion rotation { get; set; } = Quaternion.identity;

    public Vector3 position
    {
        get => place;
        set
        {
            var moved = value - place;
            place = value;
            foreach (var child in children) child.position += moved;
        }
    }

    public Transform parent
    {
        get => above;
        set
        {
            above?.children.Remove(this);
            above = value;
            value?.children.Add(this);
        }
    }

    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
    public Vector3 up => rotation * Vector3.up;
    public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
    public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 up => new(0, 1, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : new Vector3();

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator /(Vector3 a, float d) => new(a.x / d, a.y / d, a.z / d);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        var way = target - current;
        return way.magnitude <= maxDistanceDelta ? target : current + way.normalized * maxDistanceDelta;
    }

    /// <summary>
    /// Trailing zeros are dropped, giving (20, 0, 5) where Unity prints fixed decimals.
    /// </summary>
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion
{
    N.Quaternion q;

    public static Quaternion identity => new() { q = N.Quaternion.Identity };

    public static Quaternion Euler(Vector3 e) =>
        new() { q = N.Quaternion.CreateFromYawPitchRoll(Rad(e.y), Rad(e.x), Rad(e.z)) };

    public static Quaternion LookRotation(Vector3 forward)
    {
        if (forward.magnitude < 1e-5f) return identity;
        var f = forward.normalized;
        return Euler(new Vector3(-Deg(Math.Asin(f.y)), Deg(Math.Atan2(f.x, f.z)), 0));
    }

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
        new() { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };

    public static Quaternion operator *(Quaternion a, Quaternion b) => new() { q = a.q * b.q };

    public static Vector3 operator *(Quaternion r, Vector3 v)
    {
        var t = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), r.q);
        return new(t.X, t.Y, t.Z);
    }

    public Vector3 eulerAngles
    {
        get
        {
            Vector3 f = this * Vector3.forward, r = this * Vector3.right, u = this * Vector3.up;
            return new(Deg(Math.Asin(Math.Clamp(-f.y, -1, 1))), Deg(Math.Atan2(f.x, f.z)), Deg(Math.Atan2(r.y, u.y)));
        }
    }

    static float Rad(float degrees) => degrees * (float)Math.PI / 180;
    static float Deg(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
}

public struct Color(float r, float g, float b)
{
    public float r = r, g = g, b = b, a = 1;
    public static Color green => new(0, 1, 0);
    public static Color red => new(1, 0, 0);
    /// <summary>
    /// Prints plain floats such as RGBA(1, 0, 0, 1), where Unity prints three decimals.
    /// </summary>
    public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
}

public static class Time
{
    public static float deltaTime;
    public static float timeScale = 1;
}

public static class PlayerPrefs
{
    /// <summary>
    /// Held in memory only and never saved, unlike Unity's PlayerPrefs, which persist between runs.
    /// </summary>
    public static readonly SortedDictionary<string, object> values = new();
    public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
    public static void SetInt(string key, int value) => values[key] = value;
    public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
    public static void SetString(string key, string value) => values[key] = value;
}

public static class Application
{
    public static void LoadLevel(string name) => Engine.next = name;
    public static void Quit() => Engine.quit = true;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.WriteLine("error: " + message);
}

public static class Gizmos
{
    public static Color color;
    /// <summary>
    /// Prints a console line instead of drawing anything.
    /// </summary>
    public static void DrawWireSphere(Vector3 center, float radius) => Console.WriteLine($"gizmo {color} sphere {center} radius {radius}");
    public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine($"gizmo {color} line {from} to {to}");
}

public class HideInInspector : Attribute { }

public class WaitForSeconds(float seconds)
{
    public readonly float seconds = seconds;
}

public class Sprite : Object { }

public class AudioSource : Behaviour
{
    public void Play() { }
}

public class ParticleSystem : Component
{
    public void Play() { }
    public void Stop() { }
}

public class Animator : Behaviour { }

/// <summary>A sphere of radius 0.5 around its object's position.</summary>
public class Collider : Component
{
    public bool enabled = true;
}

public class BoxCollider : Collider { }

public class CharacterController : Collider
{
    /// <summary>
    /// Moves by the full motion with no collision, where Unity's CharacterController stops at
    /// colliders.
    /// </summary>
    public void Move(Vector3 motion) => transform.position += motion;
}

public struct RaycastHit
{
    public Transform transform;
}

public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
        Cast(origin, direction, float.PositiveInfinity, out hitInfo);

    public static bool Linecast(Vector3 start, Vector3 end) => Cast(start, end - start, (end - start).magnitude, out _);

    static bool Cast(Vector3 origin, Vector3 direction, float reach, out RaycastHit hitInfo)
    {
        hitInfo = new RaycastHit();
        var way = direction.normalized;
        foreach (var c in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()))
        {
            var from = origin - c.transform.position;
            float along = Vector3.Dot(from, way), square = along * along - Vector3.Dot(from, from) + 0.25f;
            if (!c.enabled || from.magnitude <= 0.5f || square < 0) continue;
            var distance = -along - (float)Math.Sqrt(square);
            if (distance < 0 || distance > reach) continue;
            reach = distance;
            hitInfo.transform = c.transform;
        }
        return hitInfo.transform != null;
    }
}

/// <summary>The host's scenes and frame loop; one Frame runs 0.02 s times timeScale.</summary>
public static class Engine
{
    internal class Pending
    {
        public MonoBehaviour owner;
        public string method;
        public IEnumerator routine;
        public double due;
        public int frame;
    }

    public static readonly List<GameObject> objects = new();
    public static string scene;
    public static bool quit;
    public static int loads;
    internal static string next;
    internal static readonly List<GameObject> doomed = new();
    internal static readonly List<Pending> invokes = new(), routines = new();
    static readonly Dictionary<string, Action> scenes = new();
    static int frame;
    internal static double clock;

    public static void Register(string name, Action build) => scenes[name] = build;

    /// <summary>
    /// Objects are dropped without OnDisable or OnDestroy, unlike a Unity scene load.
    /// </summary>
    public static void Load(string name)
    {
        objects.Clear();
        invokes.Clear();
        routines.Clear();
        scene = name;
        loads++;
        scenes[name]();
    }

    /// <summary>
    /// Each frame lasts 0.02 s times timeScale and runs FixedUpdate once, even at timeScale 0, when
    /// Unity runs none; Unity's deltaTime also varies with real frame time.
    /// </summary>
    public static void Frame()
    {
        frame++;
        clock += 0.02 * Time.timeScale;
        Time.deltaTime = 0.02f * Time.timeScale;
        Each("Start");
        Each("FixedUpdate");
        Each("Update");
        foreach (var i in invokes.ToList())
        {
            if (!invokes.Contains(i) || i.due > clock + 1e-6) continue;
            invokes.Remove(i);
            Call(i.owner, i.method);
        }
        foreach (var r in routines.ToList())
        {
            if (routines.Contains(r) && r.due <= clock + 1e-6 && r.frame < frame) Step(r);
        }
        foreach (var g in doomed.ToList()) Remove(g);
        doomed.Clear();
        if (next == null) return;
        Load(next);
        next = null;
    }

    static void Each(string message)
    {
        foreach (var b in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
        {
            if (!b.enabled || !b.gameObject.activeInHierarchy || b.started == (message == "Start")) continue;
            b.started = true;
            Call(b, message);
        }
    }

    static void Remove(GameObject g)
    {
        objects.Remove(g);
        invokes.RemoveAll(i => i.owner.gameObject == g);
        routines.RemoveAll(r => r.owner.gameObject == g);
        for (var i = 0; i < g.transform.childCount; i++) Remove(g.transform.GetChild(i).gameObject);
    }

    internal static void Step(Pending r)
    {
        bool more;
        try { more = r.routine.MoveNext(); }
        catch (Exception e) { Debug.LogError(e); more = false; }
        if (!more) { routines.Remove(r); return; }
        r.frame = frame;
        r.due = clock + (r.routine.Current is WaitForSeconds w ? w.seconds : 0);
    }

    public static void Call(MonoBehaviour b, string method, params object[] args)
    {
        var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (m == null) return;
        try { m.Invoke(b, m.GetParameters().Length == 0 ? null : args); }
        catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
    }
}
