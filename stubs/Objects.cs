// Stand-in for the Unity engine: the members that the scripts call, and Engine.PlayFrame (not a
// Unity type), which plays one frame where the engine would. Nothing is rendered.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public GameObject(string name)
    {
    }

    public Transform transform { get; } = new Transform();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        return component;
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
}

public class Transform
{
    public Vector3 position { get; set; }
    public Vector3 eulerAngles { get; set; }
    public Quaternion localRotation => Quaternion.Euler(eulerAngles);
}

public class Coroutine { }

public class MonoBehaviour : Component
{
    public MonoBehaviour()
    {
        Engine.behaviours.Add(this);
    }

    // As in the engine, the routine runs up to its first yield at once; Engine.PlayFrame steps it on.
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            Engine.coroutines.Add(routine);
        }
        return new Coroutine();
    }
}

public class Camera : Component
{
    public float orthographicSize;

    // The first camera made.
    public static Camera main { get; private set; }

    public Camera()
    {
        main ??= this;
    }

    public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
}

public static class Screen
{
    public static int width { get; set; }
    public static int height { get; set; }
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public static class Engine
{
    internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    internal static List<IEnumerator> coroutines = new List<IEnumerator>();

    // Sets Time.deltaTime, calls each MonoBehaviour's Update by name, then steps each running
    // coroutine on from its last yield (a yielded WWW has read at once, so it is done). What a
    // frame starts runs from the next frame on.
    public static void PlayFrame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (MonoBehaviour behaviour in behaviours.ToArray())
        {
            behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
        foreach (IEnumerator routine in coroutines.ToArray())
        {
            if (!routine.MoveNext())
            {
                coroutines.Remove(routine);
            }
        }
    }
}
