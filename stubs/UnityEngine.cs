// Stand-in for the Unity engine: what src/ and example/ call, and Engine.Frame for its loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static readonly List<GameObject> objects = new();

    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        // By index, so that new objects play too.
        for (int i = 0; i < objects.Count; i++)
            foreach (var m in objects[i].components.OfType<MonoBehaviour>().ToList())
            {
                if (!objects[i].activeSelf) break;
                if (m.routines == null) { m.routines = new(); Call(m, "Start"); }
                if (m.enabled) Call(m, "Update");
                // Yielded values are ignored and each routine steps once per frame, unlike Unity,
                // which waits on what a coroutine yields.
                m.routines.RemoveAll(r => !r.MoveNext());
            }
    }

    static void Call(MonoBehaviour m, string name)
    {
        for (var t = m.GetType(); t != null; t = t.BaseType)
            if (t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic) is MethodInfo method) { method.Invoke(m, null); return; }
    }
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy is active and untagged whatever the original was, unlike Unity, whose
        // Instantiate keeps the active state and the tag.
        var copy = new GameObject();
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        copy.transform.localScale = original.transform.localScale;
        foreach (var c in original.components)
        {
            var clone = (Component)c.MemberwiseClone();
            clone.gameObject = copy;
            if (clone is MonoBehaviour m) m.routines = null;
            copy.components.Add(clone);
        }
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    internal List<IEnumerator> routines;
    public bool enabled = true;
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new();
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }
    public GameObject() { transform = new Transform { gameObject = this }; Engine.objects.Add(this); }
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.tag == tag);
}

public class Transform : Component
{
    public Vector3 position, localScale = new Vector3(1, 1, 1);
    public Quaternion rotation;
    public Transform lookTarget;
    /// <summary>
    /// Angles add without wrapping, so -5 stays -5, unlike Unity, which rotates the quaternion and
    /// reports 355.
    /// </summary>
    public void Rotate(float xAngle, float yAngle, float zAngle) => rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    /// <summary>
    /// Only records the target, unlike Unity, which turns the transform.
    /// </summary>
    public void LookAt(Transform target) => lookTarget = target;
}

public struct Vector2 { public float x, y; }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x}, {y}, {z})";
}

public struct Quaternion { public Vector3 eulerAngles; }

public struct Touch { public Vector2 position, deltaPosition; }

public static class Input
{
    public static Touch[] touches = { };
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
}

public static class Screen { public static int width; }

public static class Time { public static float timeScale = 1, deltaTime; }

public static class Mathf
{
    public static int RoundToInt(float f) => (int)MathF.Round(f);
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
