// Stand-in for Unity, which can't be had here: the members the scripts call, and its player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
public enum KeyCode
{
  Escape
}

/// <summary>
/// Anything in the scene.
/// </summary>
public class Object
{
  public string name;

  public static Object[] FindObjectsOfType(Type type)
  {
    return GameObject.scene.SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
  }

  public static T[] FindObjectsOfType<T>()
  {
    return FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
  }

  public static void Destroy(Object obj)
  {
    GameObject.scene.Remove((GameObject) obj);
  }
}

/// <summary>
/// A part of a GameObject, with its name.
/// </summary>
public class Component : Object
{
  public GameObject gameObject;

  internal void Call(string method)
  {
    var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    if (m != null)
    {
      m.Invoke(this, null);
    }
  }
}

/// <summary>
/// Can be disabled.
/// </summary>
public class Behaviour : Component
{
  public bool enabled = true;
}

/// <summary>
/// Plays while enabled.
/// </summary>
public class Animation : Behaviour
{
}

/// <summary>
/// A script.
/// </summary>
public class MonoBehaviour : Behaviour
{
  internal bool started;
  internal List<IEnumerator> routines = new List<IEnumerator>();

  public void StartCoroutine(IEnumerator routine)
  {
    if (routine.MoveNext())
    {
      routines.Add(routine);
    }
  }
}

/// <summary>
/// An object of the scene.
/// </summary>
public class GameObject : Object
{
  internal static List<GameObject> scene = new List<GameObject>();
  internal List<Component> components = new List<Component>();
  public string tag;
  public bool activeSelf = true;

  public GameObject(string name)
  {
    this.name = name;
    scene.Add(this);
  }

  public void SetActive(bool value)
  {
    activeSelf = value;
  }

  public T AddComponent<T>() where T : Component, new()
  {
    var component = new T { gameObject = this, name = name };
    components.Add(component);
    return component;
  }

  public T GetComponent<T>()
  {
    return components.OfType<T>().FirstOrDefault();
  }

  public void SendMessage(string method)
  {
    foreach (var component in components.ToArray())
    {
      component.Call(method);
    }
  }

  public static GameObject Find(string name)
  {
    return scene.FirstOrDefault(o => o.name == name);
  }

  public static GameObject FindGameObjectWithTag(string tag)
  {
    return scene.FirstOrDefault(o => o.tag == tag);
  }

  public static GameObject[] FindGameObjectsWithTag(string tag)
  {
    return scene.Where(o => o.tag == tag).ToArray();
  }
}

/// <summary>
/// Game time, which stands still while timeScale is 0.
/// </summary>
public static class Time
{
  public static float time;
  public static float timeScale = 1;
}

/// <summary>
/// No keyboard here: no key goes down.
/// </summary>
public static class Input
{
  public static bool GetKeyDown(KeyCode key)
  {
    return false;
  }
}

/// <summary>
/// Loads scenes; levels and Frame are the player loop.
/// </summary>
public static class Application
{
  public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
  static string pendingLevel;

  public static void LoadLevel(string name)
  {
    pendingLevel = name;
  }

  public static void Frame(float deltaTime)
  {
    if (pendingLevel != null)
    {
      GameObject.scene.Clear();
      levels[pendingLevel]();
      pendingLevel = null;
    }
    Time.time += deltaTime * Time.timeScale;
    foreach (var script in Object.FindObjectsOfType<MonoBehaviour>())
    {
      if (!script.started)
      {
        script.started = true;
        script.Call("Start");
      }
      script.Call("Update");
      script.routines.RemoveAll(routine => !routine.MoveNext());
    }
  }
}
}
