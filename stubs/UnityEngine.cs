// A plain stand-in for the Unity engine: only what src/ calls, and the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Drives components by method name through reflection: GameObjects self-register, AddComponent
/// calls Awake at once, and each Engine.Frame calls Start, Update, due Invokes, coroutine steps and
/// LateUpdate.
/// </summary>
public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
    public Vector3 normalized => this * (1 / MathF.Sqrt(x * x + y * y + z * z));
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public static class Mathf
{
    public const float Deg2Rad = MathF.PI / 180;
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
    public static float Sin(float f) => MathF.Sin(f);
    public static float Cos(float f) => MathF.Cos(f);
}

public static class Time { public static float timeScale = 1, deltaTime, time; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();
    public static void SetInt(string key, int value) => ints[key] = value;
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
}

public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
public class AudioClip { public string name; }
public class Collision { public GameObject gameObject; }

public class Transform
{
    public Vector3 position, forward = new(0, 0, 1);
    public void LookAt(Transform target) => forward = (target.position - position).normalized;
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public readonly Transform transform = new();
    internal readonly List<Component> components = new();
    public GameObject() => Engine.objects.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); c.Call("Awake"); return c; }
    /// <summary>
    /// A method that no component has is silently ignored here, whereas Unity's default logs an
    /// error.
    /// </summary>
    public void SendMessage(string methodName, object value) => components.ForEach(c => c.Call(methodName, value));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal object Call(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Behaviour : Component { public bool enabled = true; }
public class Light : Behaviour { }
public class Animator : Behaviour { }
public class AudioSource : Behaviour { public void PlayOneShot(AudioClip clip) => Debug.Log("Plays " + clip.name); }
/// <summary>
/// Force is added straight to velocity, even when kinematic, whereas Unity scales it by mass and
/// time step.
/// </summary>
public class Rigidbody : Component { public bool isKinematic; public Vector3 velocity; public void AddForce(Vector3 force) => velocity += force; }

public class MonoBehaviour : Behaviour
{
    internal bool started;
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => i.owner == this && i.name == methodName);
    /// <summary>
    /// Yielded values are ignored, so each step waits exactly one frame, whereas Unity honours
    /// waits such as WaitForSeconds.
    /// </summary>
    public void StartCoroutine(string methodName) { var routine = (IEnumerator)Call(methodName); if (routine.MoveNext()) Engine.coroutines.Add(routine); }
}

public static class Engine
{
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<(MonoBehaviour owner, string name, float at)> invokes = new();
    internal static readonly List<IEnumerator> coroutines = new();

    // One frame: Start once, Update, due Invokes, coroutine steps, LateUpdate.
    public static void Frame(float seconds = 0.02f)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        var running = coroutines.ToList();
        var live = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        foreach (var b in live.Where(b => !b.started)) { b.started = true; b.Call("Start"); }
        live.ForEach(b => b.Call("Update"));
        foreach (var due in invokes.Where(i => i.at <= Time.time).ToList()) { invokes.Remove(due); due.owner.Call(due.name); }
        running.Where(c => !c.MoveNext()).ToList().ForEach(c => coroutines.Remove(c));
        live.ForEach(b => b.Call("LateUpdate"));
    }
}
