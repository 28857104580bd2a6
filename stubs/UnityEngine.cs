// Plain stand-in for the Unity engine: only the members the scripts call, and Engine, the host's side
// (run a frame, learn which scene LoadLevel asked for). No rendering, physics or scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal class Pending { public MonoBehaviour target; public string method; public float due, period; }

		static List<MonoBehaviour> Live() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		/// <summary>Runs one frame of dt seconds; returns the scene LoadLevel asked for, whose objects are then gone.</summary>
		public static string Frame(float dt) {
			Time.deltaTime = dt;
			Time.time += dt;
			// Awake runs at the first frame after the component is added, unlike Unity, which
			// calls it inside AddComponent.
			foreach (var b in Live()) if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
			foreach (var b in Live()) if (b.awoken && !b.started) { b.started = true; b.Call("Start"); }
			foreach (var b in Live()) if (b.started) b.Call("Update");
			invokes.RemoveAll(i => !objects.Contains(i.target.gameObject));
			foreach (var i in invokes.ToList()) if (i.due <= Time.time) {
				if (i.period > 0) i.due += i.period; else invokes.Remove(i);
				i.target.Call(i.method);
			}
			// OnGUI runs once a GUI event: a Layout pass before each touch's event and before Repaint.
			foreach (var type in Input.touches.Select(t => (EventType)t.phase).Append(EventType.Repaint))
				foreach (var pass in new[] { EventType.Layout, type }) {
					Event.current = new Event { type = pass };
					foreach (var b in Live()) if (b.started) b.Call("OnGUI");
				}
			string level = Application.asked;
			Application.asked = null;
			if (level != null) objects.Clear();
			return level;
		}
	}

	public class GameObject {
		public string name;
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.objects.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		/// <summary>
		/// A message no behaviour answers is silently dropped, unlike Unity's default, which logs
		/// an error for a missing receiver.
		/// </summary>
		public void SendMessage(string method) { foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(method); }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		/// <summary>
		/// Removes the component at once, unlike Unity, which destroys it only after the current
		/// frame's updates.
		/// </summary>
		public static void Destroy(Component c) => c.gameObject.components.Remove(c);
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;
		public static void print(object message) => Debug.Log(message);
		public void Invoke(string method, float time) => InvokeRepeating(method, time, 0);
		public void InvokeRepeating(string method, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Pending { target = this, method = method, due = Time.time + time, period = repeatRate });
		internal void Call(string method) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Angles only accumulate here, so z can go negative, unlike Unity, whose eulerAngles reads
		/// back in the range 0 to 360.
		/// </summary>
		public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);
		public override string ToString() => FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray { }
	public struct RaycastHit { }

	public static class Mathf {
		public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}

	public static class Time { public static float time, deltaTime; }
	public static class Screen { public static int width, height; }

	public enum TouchPhase { Began, Moved, Ended }
	public struct Touch { public TouchPhase phase; public Vector2 deltaPosition; }

	/// <summary>Touches are handed in by the host; there is no mouse.</summary>
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static bool GetMouseButtonDown(int button) => false;
		public static bool GetMouseButton(int button) => false;
		public static bool GetMouseButtonUp(int button) => false;
		public static float GetAxis(string axisName) => 0;
	}

	/// <summary>Saved values, in memory only.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Application {
		internal static string asked;
		public static void LoadLevel(string name) => asked = name;
		public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Camera : Component {
		public Color backgroundColor;
		public float orthographicSize = 5;
		/// <summary>
		/// Takes the first active object with any camera, unlike Unity, which looks for one tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => Engine.objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class TextMesh : Component { public string text = ""; public Color color = Color.white; }
	public class GUIText : Component { public string text = ""; }
	public class SpriteRenderer : Component { public Sprite sprite; public Color color = Color.white; }
	public class Sprite { public Rect textureRect; public float pixelsPerUnit = 100; }

	/// <summary>The touch events come in TouchPhase's order.</summary>
	public enum EventType { MouseDown, MouseDrag, MouseUp, Repaint, Layout }
	public class Event { public EventType type; public static Event current; }

	public static class GUI { public static GUISkin skin; public static Color color; }
	public class GUISkin { public GUIStyle label = new GUIStyle(); }
	public class GUIStyle { public int fontSize; }
	public class Font { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
