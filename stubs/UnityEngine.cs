// Stand-in for the Unity engine; Engine plays the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Quaternion(float x, float y, float z, float w) { public static Quaternion identity = new(0, 0, 0, 1); }

public static class Time { public static float timeScale = 1, time, realtimeSinceStartup; }

public static class Physics { public static Vector3 gravity = new(0, -9.81f, 0); }

/// <summary>
/// These screen values are fixed, whereas Unity reports the device's own.
/// </summary>
public static class Screen { public static int height = 1920, dpi = 480; }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class Collision { public GameObject gameObject; }

public class WaitForSeconds(float seconds, bool real = false)
{
    readonly float end = Now(real) + seconds;
    static float Now(bool real) => real ? Time.realtimeSinceStartup : Time.time;
    internal bool Over => Now(real) >= end;
}

public class WaitForSecondsRealtime(float seconds) : WaitForSeconds(seconds, true);

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
}

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() { isPlaying = true; }
}

public class MonoBehaviour : Component
{
    internal bool started;
    /// <summary>
    /// Checks only whether the object is active, whereas Unity's version also requires the
    /// behaviour to be enabled.
    /// </summary>
    public bool isActiveAndEnabled => gameObject.activeInHierarchy;
    public static void print(object message) => Debug.Log(message);
    public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    internal bool kept;
    internal List<Component> components = new();
    public Transform transform;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
        foreach (var type in components)
            AddComponent(type);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        // Awake runs here even on an inactive object, whereas Unity waits until the object becomes
        // active.
        Engine.Call(component, "Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponentsInChildren<T>(bool includeInactive) => Engine.objects.Where(g => g.IsUnder(this) && (includeInactive || g.activeInHierarchy)).SelectMany(g => g.components.OfType<T>()).ToArray();

    bool IsUnder(GameObject parent) => this == parent || transform.parent?.gameObject.IsUnder(parent) == true;

    public void SetActive(bool value)
    {
        var disabled = GetComponentsInChildren<Transform>(false);
        activeSelf = value;
        // Only deactivation sends a message, whereas Unity also calls OnEnable when an object is
        // reactivated.
        if (!value)
            foreach (var t in disabled)
                Engine.Send(t.gameObject, "OnDisable");
    }

    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

    public static void DontDestroyOnLoad(Component component) { component.gameObject.kept = true; }
}

// The host: loads a scene, steps frames and delivers collisions.
public static class Engine
{
    public static List<GameObject> objects = new();
    static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new();

    internal static void Call(Component component, string method, params object[] args) =>
        component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);

    internal static void Send(GameObject target, string method, params object[] args) => target.components.ForEach(c => Call(c, method, args));

    internal static void Run(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add((owner, routine));
    }

    public static void LoadScene()
    {
        foreach (var g in objects.Where(g => !g.kept).ToArray())
            g.SetActive(false);
        // Removed objects get OnDisable but never the OnDestroy that Unity would send.
        objects.RemoveAll(g => !g.kept);
    }

    public static void Step(float seconds)
    {
        Time.realtimeSinceStartup += seconds;
        Time.time += seconds * Time.timeScale;
        var scripts = objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.isActiveAndEnabled).ToArray();
        foreach (var b in scripts.Where(b => !b.started))
        {
            b.started = true;
            Call(b, "Start");
        }
        foreach (var b in scripts)
            Call(b, "Update");
        foreach (var c in coroutines.ToArray())
            if (!c.owner.isActiveAndEnabled || !(c.routine.Current is WaitForSeconds w && !w.Over) && !c.routine.MoveNext())
                coroutines.Remove(c);
    }

    public static void Collide(GameObject a, GameObject b)
    {
        // Delivers to both objects without checking for colliders or rigidbodies, unlike Unity's
        // physics.
        if (a.activeInHierarchy && b.activeInHierarchy)
            foreach (var (self, other) in new[] { (a, b), (b, a) })
                Send(self, "OnCollisionEnter", new Collision { gameObject = other });
    }
}
