// Stand-in for the Unity engine: only what this project calls, and a frame loop for the example.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public bool activeSelf = true;

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T();
        MonoBehaviour.all.Add(component);
        component.Call("Awake");
        return component;
    }
}

public class WaitForSeconds
{
    public float until;

    public WaitForSeconds(float seconds)
    {
        until = MonoBehaviour.time + seconds;
    }
}

public class MonoBehaviour
{
    internal static List<MonoBehaviour> all = new();
    internal static float time;
    static List<(MonoBehaviour owner, string name, IEnumerator body)> routines = new();
    bool started;

    internal object Call(string method)
    {
        return GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public void StartCoroutine(string methodName)
    {
        IEnumerator body = (IEnumerator)Call(methodName);
        if (body.MoveNext())
        {
            routines.Add((this, methodName, body));
        }
    }

    public void StopCoroutine(string methodName)
    {
        routines.RemoveAll(r => r.owner == this && r.name == methodName);
    }

    static public void Frame(float seconds)
    {
        time += seconds;
        foreach (MonoBehaviour component in all.FindAll(c => !c.started))
        {
            component.started = true;
            component.Call("Start");
        }
        foreach (MonoBehaviour component in all.ToArray())
        {
            component.Call("Update");
        }
        // Every pending yield is cast to WaitForSeconds, so a coroutine that yields null fails
        // here, whereas Unity resumes it on the next frame.
        foreach (var routine in routines.FindAll(r => ((WaitForSeconds)r.body.Current).until <= time))
        {
            if (routines.Contains(routine) && !routine.body.MoveNext())
            {
                routines.Remove(routine);
            }
        }
    }
}
