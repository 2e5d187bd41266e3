// Stand-in for the Unity engine: only what the level's scripts and example/Level.cs call, no rendering or physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

    public static Vector3 MoveTowards(Vector3 From, Vector3 To, float Step)
    {
        var d = To - From;
        var Length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        return Length <= Step ? To : new(From.x + d.x / Length * Step, From.y + d.y / Length * Step, From.z + d.z / Length * Step);
    }

    public override string ToString() => $"({x:0.#}, {y:0.#}, {z:0.#})";
}

public struct Quaternion
{
}

public static class Time
{
    public static float timeScale = 1, deltaTime, time, realtimeSinceStartup;
}

public class YieldInstruction(Func<float> Clock, float Seconds)
{
    readonly float End = Clock() + Seconds;
    public bool Over => Clock() >= End;
}

public class WaitForSeconds(float Seconds) : YieldInstruction(() => Time.time, Seconds);

public class WaitForSecondsRealtime(float Seconds) : YieldInstruction(() => Time.realtimeSinceStartup, Seconds);

public class Object
{
    public string name;
    bool Destroyed;

    /// <summary>
    /// Destroy only marks the object, and does so at once; Unity waits until the end of the frame
    /// and also removes the object.
    /// </summary>
    public static void Destroy(Object Target) => Target.Destroyed = true;
    static bool Gone(Object o) => o is null || o.Destroyed;
    public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);
    public static implicit operator bool(Object o) => !Gone(o);

    public static T FindObjectOfType<T>() => GameObject.Active.SelectMany(o => o.Components).OfType<T>().FirstOrDefault();

    /// <summary>
    /// The clone gets only the name, position and rotation, with no components; Unity copies the
    /// whole object.
    /// </summary>
    public static GameObject Instantiate(GameObject Original, Vector3 Position, Quaternion Rotation) =>
        new(Original.name + "(Clone)") { transform = { position = Position, rotation = Rotation } };
}

public class GameObject : Object
{
    internal static readonly List<GameObject> All = new();
    public static IEnumerable<GameObject> Active => All.Where(o => o.activeSelf);
    internal readonly List<Component> Components = new();
    public string tag;
    public bool activeSelf = true;
    public readonly Transform transform;

    public GameObject(string Name)
    {
        name = Name;
        transform = new() { gameObject = this };
        All.Add(this);
    }

    public void SetActive(bool Value) => activeSelf = Value;
    public bool CompareTag(string Tag) => tag == Tag;
    public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var Added = new T { gameObject = this };
        Components.Add(Added);
        // Start runs here right after Awake; Unity defers Start until just before the object's
        // first frame update.
        Engine.Call(Added, "Awake");
        Engine.Call(Added, "Start");
        return Added;
    }

    public void SendMessage(string Method, object Value) => Components.ForEach(c => Engine.Call(c, Method, Value));
    public static GameObject Find(string Name) => Active.FirstOrDefault(o => o.name == Name);
    public static GameObject FindGameObjectWithTag(string Tag) => Active.FirstOrDefault(o => o.tag == Tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Only this object's own components are searched; Unity also searches its children.
    /// </summary>
    public T[] GetComponentsInChildren<T>() => gameObject.Components.OfType<T>().ToArray();
}

public class Transform : Component
{
    public Vector3 position, forward;
    public Quaternion rotation;
    /// <summary>
    /// forward becomes the raw, unnormalized offset to the target; Unity rotates the transform and
    /// keeps forward at length one.
    /// </summary>
    public void LookAt(Transform Target) => forward = Target.position - position;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    public void StartCoroutine(string Method) => StartCoroutine((IEnumerator)Engine.Call(this, Method));

    public void StartCoroutine(IEnumerator Routine)
    {
        if (Routine.MoveNext())
            Engine.Routines.Add(Routine);
    }
}

public class Collider : Component
{
}

public class Rigidbody : Component
{
    public bool isKinematic;
}

public class MeshRenderer : Behaviour
{
}

public class ConfigurableJoint : Component
{
}

public static class Engine
{
    internal static readonly List<IEnumerator> Routines = new();

    internal static object Call(object Target, string Method, params object[] Args) =>
        Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(Target, Args);

    public static void Load()
    {
        GameObject.All.Clear();
        Routines.Clear();
        Time.timeScale = 1;
    }

    public static void Run(float Seconds)
    {
        for (float t = 0; t < Seconds; t += .02f)
        {
            Time.realtimeSinceStartup += .02f;
            Time.time += Time.deltaTime = .02f * Time.timeScale;
            foreach (var Method in new[] { "FixedUpdate", "Update" })
                foreach (var Script in GameObject.Active.SelectMany(o => o.Components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                    Call(Script, Method);
            Routines.RemoveAll(r => (r.Current as YieldInstruction)?.Over != false && !r.MoveNext());
        }
    }
}
