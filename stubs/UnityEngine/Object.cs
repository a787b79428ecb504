// Plain stand-in for the Unity engine: objects, components and scripts, kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// The rotation is ignored here, unlike Unity, which applies it to the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			return copy;
		}

		// Copies the object with its children and components, points references inside the copy at
		// the copy, then wakes the copy's scripts.
		public static Object Instantiate(Object original) {
			var map = new Dictionary<object, object>();
			Clone((GameObject)original, map);
			foreach (var copy in map.Values) Relink(copy, map);
			foreach (var copy in map.Values) if (copy is GameObject g) Engine.objects.Add(g);
			foreach (var copy in map.Values) if (copy is MonoBehaviour b) Engine.Call(b, "Awake");
			return (Object)map[original];
		}

		static void Clone(GameObject g, Dictionary<object, object> map) {
			map[g] = g.MemberwiseClone();
			foreach (var c in g.components) {
				map[c] = c.MemberwiseClone();
				if (c is Renderer r) map[r.material] = r.material.MemberwiseClone();
			}
			foreach (var t in g.transform.children) Clone(t.gameObject, map);
		}

		static void Relink(object copy, Dictionary<object, object> map) {
			for (var type = copy.GetType(); type != typeof(object); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					var v = f.GetValue(copy);
					if (v is IList list) {
						list = v is Array a ? (IList)a.Clone() : (IList)Activator.CreateInstance(v.GetType(), v);
						for (int i = 0; i < list.Count; i++) list[i] = Mapped(list[i], map);
						v = list;
					}
					f.SetValue(copy, Mapped(v, map));
				}
		}

		static object Mapped(object o, Dictionary<object, object> map) {
			return o is Object && map.TryGetValue(o, out var copy) ? copy : o;
		}

		/// <summary>
		/// Destruction happens at once: the object and its components test false straight away.
		/// Unity waits until the end of the frame.
		/// </summary>
		public static void Destroy(Object o) {
			o.destroyed = true;
			if (o is GameObject g) {
				foreach (var c in g.components) c.destroyed = true;
				foreach (var t in g.transform.children) Destroy(t.gameObject);
			}
		}

		public static void DestroyObject(Object o) { Destroy(o); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T GetComponent<T>() where T : Component {
			foreach (var c in components) if (c is T found && c) return found;
			return null;
		}

		/// <summary>
		/// No Awake runs here, whereas Unity calls it before AddComponent returns.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) { return Engine.objects.Find(g => g && g.name == name); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.FindAll(g => g && g.tag == tag).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;
		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Collider2D collider2D => gameObject.GetComponent<Collider2D>();
	}

	public class Transform : Component {
		Vector3 local;
		Transform up;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return up; }
			// Keeps the local offset, so the world position moves with the new parent; Unity keeps
			// the world position. A null parent throws here rather than unparenting.
			set { if (up) up.children.Remove(this); up = value; value.children.Add(this); }
		}

		public Vector3 position {
			get { return up ? up.position + local : local; }
			set { local = up ? value - up.position : value; }
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) { Console.WriteLine(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invocation { script = this, method = methodName, time = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke(string methodName) {
			Engine.invokes.RemoveAll(i => ReferenceEquals(i.script, this) && i.method == methodName);
		}

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }

		// The first step runs at once; each yield resumes in the next frame.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.routines.Add((this, routine));
		}
	}
}
