// Stand-in for the Unity engine: only the members that src/, the example and the tests call.
// It holds one scene of GameObjects and prints the immediate-mode GUI as text; nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public class Object {
		public string name;
		public static T[] FindObjectsOfType<T> () where T : Object =>
			SceneManager.GetActiveScene ().objects.SelectMany (g => g.components.Prepend<Object> (g)).OfType<T> ().ToArray ();
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			SceneManager.GetActiveScene ().objects.Add (this);
		}
		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			Send (c, "Awake");
			return c;
		}
		/// <summary>
		/// This stub only sets the flag, while Unity would also send OnEnable or OnDisable to the
		/// components.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }
		// Calls the method, private or not, on each component that has it.
		public void SendMessage (string methodName) {
			// Unlike Unity, whose SendMessage by default logs an error when no component has the
			// method, this stub silently skips it.
			foreach (var c in components.ToArray ())
				Send (c, methodName);
		}
		static void Send (Component c, string methodName) =>
			c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (c, null);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}
	public class Transform : Component {
		public Vector3 position;
		public void Translate (Vector3 translation) { position = position + translation; }
	}
	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }
	public class Renderer : Component { }
	public class Texture : Object { }
	public class AudioClip : Object { }

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);
		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}
	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString () => $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})";
	}

	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
	}
	public static class Time {
		public static float timeScale = 1f;
	}
	public static class Mathf {
		public static int RoundToInt (float f) => (int)Math.Round (f);
	}
	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	// Stored as plain text, KEY=N a line, in the working folder: read at first use, written by Save.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;
		static Dictionary<string, int> Prefs => prefs ??= File.Exists (file)
			? File.ReadLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]))
			: new Dictionary<string, int> ();
		public static int GetInt (string key) => Prefs.TryGetValue (key, out var v) ? v : 0;
		public static void SetInt (string key, int value) { Prefs[key] = value; }
		public static void DeleteAll () { prefs = new Dictionary<string, int> (); }
		public static void Save () { File.WriteAllLines (file, Prefs.Select (p => p.Key + "=" + p.Value)); }
	}

	public enum EventType { MouseUp, Repaint, Used }
	public class Event {
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
		public void Use () { type = EventType.Used; }
	}
	public class GUIStyle {
		public int fontSize;
	}
	public class GUISkin : Object {
		public GUIStyle label = new GUIStyle ();
		public GUIStyle box = new GUIStyle ();
	}
	// Immediate-mode GUI: a Repaint event prints each control as a line; a MouseUp inside a
	// Button's rect makes it return true and uses the event, so no later control takes it too.
	public static class GUI {
		public static GUISkin skin = new GUISkin ();
		public static bool Button (Rect position, string text) => Control ("Button", position, text);
		public static bool Button (Rect position, Texture image) => Control ("Button", position, image?.name);
		public static void Box (Rect position, string text) { Control ("Box", position, text); }
		public static void Label (Rect position, string text) { Control ("Label", position, text); }
		public static void Label (Rect position, Texture image) { Control ("Label", position, image?.name); }
		static bool Control (string kind, Rect position, string caption) {
			var e = Event.current;
			if (e.type == EventType.Repaint)
				Console.WriteLine ($"{kind} {position} {caption}");
			// In this stub a single MouseUp inside the rect counts as a click, while a Unity
			// button also needs the press to begin on it.
			if (kind != "Button" || e.type != EventType.MouseUp || !position.Contains (e.mousePosition))
				return false;
			e.Use ();
			return true;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}

namespace UnityEngine.SceneManagement {
	public class Scene {
		public string name;
		internal readonly List<GameObject> objects = new List<GameObject> ();
	}
	// Holds the one scene: CreateScene replaces it, LoadScene reloads it by sending Start again.
	public static class SceneManager {
		static Scene active = new Scene ();
		public static Scene CreateScene (string sceneName) => active = new Scene { name = sceneName };
		public static Scene GetActiveScene () => active;
		/// <summary>
		/// This stub only sends Start again to the existing objects, while Unity destroys the
		/// scene's objects and loads fresh ones, which run Awake and Start anew.
		/// </summary>
		public static void LoadScene (string sceneName) { SendToAll ("Start"); }
		// Sends the message to every GameObject of the scene.
		internal static void SendToAll (string methodName) {
			foreach (var g in Object.FindObjectsOfType<GameObject> ())
				g.SendMessage (methodName);
		}
	}
}
