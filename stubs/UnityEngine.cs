// Stand-in for the Unity engine: its types and a frame loop. Vector2 is a Vector3 with z = 0.
global using Vector2 = UnityEngine.Vector3;

namespace UnityEngine;

using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public record struct Vector3(float x, float y, float z = 0)
{
   public float sqrMagnitude => x * x + y * y + z * z;
   public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
   public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
   public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public record struct Vector2Int(int x, int y)
{
   public static Vector2Int zero => default;
   public static implicit operator Vector3(Vector2Int v) => new(v.x, v.y);
}

public record struct RectInt(Vector2Int position, Vector2Int size)
{
   public bool Contains(Vector2Int p) => p.x >= position.x && p.y >= position.y && p.x < position.x + size.x && p.y < position.y + size.y;
}

public struct Rect;

public static class Mathf { public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max); }

public static class Random
{
   static System.Random random = new();
   public static void InitState(int seed) => random = new(seed);
   public static int Range(int min, int max) => random.Next(min, max);
   public static float Range(float min, float max) => min + (max - min) * random.NextSingle();
}

public static class Debug
{
   public static void Log(object message) => System.Console.WriteLine(message);
   public static void LogError(object message) => Log(message);
}

public static class PlayerPrefs
{
   static Dictionary<string, object> saved = new();
   public static bool HasKey(string key) => saved.ContainsKey(key);
   /// <summary>
   /// A missing key throws KeyNotFoundException here, where Unity returns a default value.
   /// </summary>
   public static int GetInt(string key) => (int)saved[key];
   public static string GetString(string key) => (string)saved[key];
   public static void SetInt(string key, int value) => saved[key] = value;
   public static void SetString(string key, string value) => saved[key] = value;
}

public static class Time { public static float deltaTime = 1 / 60f; }

public class AnimationCurve { public float Evaluate(float time) => Mathf.Clamp(time, 0, 1); }

public class SerializeField : System.Attribute;
public class HideInInspector : System.Attribute;
public class Header(string header) : System.Attribute;
public class WaitForSeconds(float seconds) { public float left = seconds; }

public class Object
{
   bool destroyed;
   public static implicit operator bool(Object o) => o != null && !o.destroyed;
   /// <summary>
   /// Destroy takes effect at once here; Unity defers it to the end of the frame.
   /// </summary>
   public static void Destroy(Object o) => o.destroyed = true;
}

public class Sprite : Object;

public class Transform { public Vector3 position; }

public class GameObject : Object
{
   public Transform transform = new();

   /// <summary>
   /// Awake waits for the first frame of Run here; Unity calls it inside AddComponent.
   /// </summary>
   public T AddComponent<T>() where T : MonoBehaviour, new() => new() { gameObject = this };
}

public class MonoBehaviour : Object
{
   static List<MonoBehaviour> all = new();
   List<IEnumerator> routines = new();
   bool started;
   public GameObject gameObject;
   public Transform transform => gameObject.transform;

   public MonoBehaviour() => all.Add(this);

   public void StartCoroutine(IEnumerator routine) => routines.Add(routine);

   public static void Run(float seconds)
   {
      for (int frame = (int)(seconds / Time.deltaTime + 0.5f); frame > 0; frame--)
         foreach (var c in all.ToArray())
            if (c && c.gameObject)
            {
               if (!c.started) { c.started = true; c.Call("Awake"); c.Call("Start"); }
               c.Call("Update");
               c.routines.RemoveAll(r => !(r.Current is WaitForSeconds w && (w.left -= Time.deltaTime) > 0) && !r.MoveNext());
            }
   }

   /// <summary>
   /// Only non-public Awake, Start and Update are found; Unity also calls public ones.
   /// </summary>
   void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}
