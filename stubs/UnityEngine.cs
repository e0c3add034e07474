// Stand-in of the Unity engine: the members that the scripts call, and a frame step for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		public static void Destroy(Object obj, float t = 0) => Time.After(t, obj, () => Time.doomed.Add(obj));
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public string tag;
		public bool activeSelf { get; private set; } = true;
		public Transform transform => (Transform)components[0];
		public GameObject(string name) { this.name = name; AddComponent<Transform>(); scene.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.activeSelf && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal void Call(string method) => GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
		public void Invoke(string methodName, float time) => Time.After(time, gameObject, () => Call(methodName));
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new();
		public Vector3 position, localPosition, localEulerAngles;
		public Quaternion rotation = new() { w = 1 };
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// Only appends to the new parent's children; unlike Unity, it leaves any old parent's list
		/// as it was and does not update position, which here is a field separate from
		/// localPosition.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);
	}

	public class Light : Component { public float intensity = 1; }
	public class Collider : Component { }
	public class Sprite : Object { }

	public struct Vector2 { public float x, y; }

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new() { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z };
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion Euler(float x, float y, float z)
		{
			var q = System.Numerics.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}
	}

	public static class Random
	{
		static float Angle => System.Random.Shared.NextSingle() * 360;
		public static Quaternion rotation => Quaternion.Euler(Angle, Angle, Angle);
	}

	public static class Time
	{
		public static float time, deltaTime;
		internal static List<Object> doomed = new();
		static List<(float due, Object owner, Action act)> timers = new();
		static HashSet<MonoBehaviour> started = new();
		internal static void After(float t, Object owner, Action act) { if (t > 0) timers.Add((time + t, owner, act)); else act(); }

		public static void Step(float dt)
		{
			time += dt;
			deltaTime = dt;
			foreach (var b in GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			{
				if (started.Add(b)) b.Call("Start");
				b.Call("Update");
			}
			foreach (var t in timers.Where(t => t.due <= time).ToList())
			{
				timers.Remove(t);
				if (t.owner) t.act();
			}
			foreach (var o in doomed)
			{
				o.destroyed = true;
				if (o is GameObject g) GameObject.scene.Remove(g);
				else if (o is Component c) c.gameObject.components.Remove(c);
			}
			doomed.Clear();
			Input.keyUp = null;
		}
	}

	public enum TouchPhase { Began, Moved }
	public enum KeyCode { Escape }
	public struct Touch { public Vector2 position; public TouchPhase phase; }

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static KeyCode? keyUp;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyUp(KeyCode key) => keyUp == key;
	}

	public static class Screen { public static int width = 800, height = 480; }
	public static class AudioListener { public static float volume = 1; }

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new();
		public static int GetInt(string key) => values.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static string loadedLevelName, openedURL;
		public static bool hasQuit;
		/// <summary>
		/// Loads nothing: it records the name and marks every current object for removal at the
		/// next Step, whereas Unity replaces the scene with the named scene's objects.
		/// </summary>
		public static void LoadLevel(string name) { loadedLevelName = name; Time.doomed.AddRange(GameObject.scene); }
		public static void Quit() => hasQuit = true;
		public static void OpenURL(string url) => openedURL = url;
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public float alpha = 1;
		/// <summary>
		/// Sets alpha at once and ignores duration, where Unity fades over the duration.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha;
	}

	public class Button : Component { public bool interactable = true; public Image image = new(); }
}
