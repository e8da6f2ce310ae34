// Stands in for the Unity engine: only what this game calls, with no frames, physics or clock.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Keeps every GameObject in one static list, which the find, destroy and message calls search.
/// </summary>
public class Object
{
    public string name;

    public static Object FindObjectOfType(Type type) => GameObject.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
    /// <summary>
    /// Ignores position and rotation and copies no components, unlike Unity's Instantiate.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new GameObject(original.name + "(Clone)");
    public static void Destroy(Object obj) => GameObject.objects.Remove(obj as GameObject);
}

public class GameObject : Object
{
    public static List<GameObject> objects = new();
    public List<Component> components = new();
    public string tag;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string method, params object[] args) => components.ForEach(c => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, args));
}

public class Component : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        // Runs the routine to its end at once, so yielded waits take no time, unlike Unity, which
        // resumes it over frames.
        while (routine.MoveNext()) { }
    }
}

public class Transform : Component
{
    public Vector3 eulerAngles;
    public Transform parent;
}

public class Collider : Component { }
public class CapsuleCollider : Collider { }

public class Animator : Component
{
    public string state;
    public void Play(string stateName) => state = stateName;
}

public class Collision
{
    public GameObject gameObject;
    public ContactPoint[] contacts;
}

public struct ContactPoint
{
    public Vector3 point;
}

public struct Vector3
{
    public float x, y, z;
}

public struct Quaternion
{
    public static Quaternion identity;
}

public class WaitForSeconds
{
    public WaitForSeconds(float seconds) { }
}

public static class Random { }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Handheld
{
    public static void Vibrate() => Console.WriteLine("the device vibrates");
}
