// Plain stand-in for the Unity engine: the frame loop, scenes, time, input, screen and storage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	// The host's side of the stand-in: it registers scenes, loads one and runs frames.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<(MonoBehaviour script, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
		internal static string scene, next;
		internal static int frame;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		internal class Invocation {
			public MonoBehaviour script;
			public string method;
			public float time, repeat;
		}

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		// Keeps an object and its children out of the scene, as a prefab.
		public static GameObject Prefab(GameObject g) {
			objects.Remove(g);
			foreach (var t in g.transform.children) Prefab(t.gameObject);
			return g;
		}

		// Every object of the scene exists before the first Awake.
		public static void Load(string name) {
			objects.ForEach(Object.Destroy);
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			scene = name;
			next = null;
			scenes[name]();
			foreach (var b in All<MonoBehaviour>()) Call(b, "Awake");
		}

		public static void Frame() {
			frame++;
			Run("FixedUpdate");
			Physics2D.Step();
			foreach (var t in Input.touches)
				if (t.phase == TouchPhase.Began) {
					var c = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(t.position));
					if (c) Send(c.gameObject, "OnMouseDown");
				}
			Run("Update");
			foreach (var i in invokes.ToArray())
				if (invokes.Contains(i) && Time.time >= i.time - 0.001f) {
					if (i.repeat < 0 || !i.script) invokes.Remove(i); else i.time += i.repeat;
					if (i.script) Call(i.script, i.method);
				}
			foreach (var r in routines.ToArray())
				if (!r.script || !r.routine.MoveNext()) routines.Remove(r);
			Run("LateUpdate");
			Input.touches.Clear();
			Input.keys.Clear();
			objects.RemoveAll(g => !g);
			if (next != null) Load(next);
		}

		// Scripts get Start before the phase, also those that appear during another's Start.
		static void Run(string method) {
			List<MonoBehaviour> fresh;
			while ((fresh = All<MonoBehaviour>().FindAll(b => !b.started)).Count > 0)
				foreach (var b in fresh) if (b) { b.started = true; Call(b, "Start"); }
			foreach (var b in All<MonoBehaviour>()) if (b) Call(b, method);
		}

		internal static List<T> All<T>() where T : Component {
			var all = new List<T>();
			foreach (var g in objects) if (g) foreach (var c in g.components) if (c is T found && c) all.Add(found);
			return all;
		}

		internal static object Call(MonoBehaviour b, string method, params object[] args) {
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Send(GameObject g, string method, params object[] args) {
			foreach (var c in g.components.ToArray()) if (c is MonoBehaviour b && b) Call(b, method, args);
		}
	}

	public static class Time {
		internal const float step = 0.02f;
		/// <summary>
		/// Time moves only when a frame runs, 0.02 s per frame, so it is the frame count times the
		/// step. In Unity, time follows the clock, and fixed steps are separate from frames.
		/// </summary>
		public static float time => Engine.frame * step;
	}

	public enum RuntimePlatform { Android }

	public static class Application {
		/// <summary>
		/// Always Android here, whatever machine runs it.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string loadedLevelName => Engine.scene;
		public static void LoadLevel(string name) { Engine.next = name; }
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
		public static void Quit() { Engine.quit = true; }
	}

	public static class Resources {
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static void Add(GameObject prefab) { prefabs[prefab.name] = Engine.Prefab(prefab); }
		public static Object Load(string path) { return prefabs[path]; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { ints.TryGetValue(key, out var value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public enum TouchPhase { Began }
	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host puts touches and keys into the next frame.
	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static List<KeyCode> keys = new List<KeyCode>();
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1024 x 512 screen that code may change, whereas Unity reports the real display.
		/// </summary>
		public static int width = 1024, height = 512, sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	// An orthographic camera looking along z.
	public class Camera : Component {
		public float orthographicSize = 5, aspect;
		/// <summary>
		/// The first camera found, with no tag check, whereas Unity's main is the camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => Engine.All<Camera>().FirstOrDefault();
		float halfWidth => orthographicSize * (aspect > 0 ? aspect : (float)Screen.width / Screen.height);

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (2 * p.x / Screen.width - 1) * halfWidth, c.y + (2 * p.y / Screen.height - 1) * orthographicSize, 0);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / halfWidth + 1) * Screen.width / 2, ((p.y - c.y) / orthographicSize + 1) * Screen.height / 2, 0);
		}
	}
}
