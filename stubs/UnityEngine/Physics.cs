// Plain stand-in for the Unity engine: 2D physics kept plain, circles and boxes without rotation.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public abstract class Collider2D : Component {
		public bool isTrigger;
		internal List<Collider2D> inside = new List<Collider2D>();

		internal abstract bool Touches(Vector2 point, float radius);

		// Pairs of two boxes are not checked: every moving or trigger collider here is a circle.
		internal bool Overlaps(Collider2D o) {
			var circle = o as CircleCollider2D;
			return circle ? Touches(circle.transform.position, circle.radius) : this is CircleCollider2D && o && o.Overlaps(this);
		}
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		internal override bool Touches(Vector2 point, float r) { return Vector3.Distance(transform.position, point) <= radius + r; }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal override bool Touches(Vector2 point, float r) {
			Vector2 c = transform.position;
			float dx = Math.Max(Math.Abs(point.x - c.x) - size.x / 2, 0), dy = Math.Max(Math.Abs(point.y - c.y) - size.y / 2, 0);
			return dx * dx + dy * dy <= r * r;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;

		public void AddForce(Vector2 force) { velocity += Time.step * force; }

		// Moves one axis at a time and bounces off the static, solid colliders.
		internal void Step(List<Collider2D> solid) {
			Move(velocity.x * Time.step, 0, solid);
			Move(0, velocity.y * Time.step, solid);
		}

		void Move(float dx, float dy, List<Collider2D> solid) {
			var from = transform.position;
			var self = gameObject.GetComponent<Collider2D>();
			transform.position = from + new Vector3(dx, dy, 0);
			if (solid.Exists(w => w.Overlaps(self))) {
				transform.position = from;
				velocity = new Vector2(dx != 0 ? -velocity.x : velocity.x, dy != 0 ? -velocity.y : velocity.y);
			}
		}
	}

	public static class LayerMask {
		public static string[] names = new string[32];
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public static class Physics2D {
		// Layer 2, "Ignore Raycast", is left out of queries by default.
		public static Collider2D OverlapPoint(Vector2 point) { return OverlapCircle(point, 0, ~4); }

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
			return Engine.All<Collider2D>().Find(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Touches(point, radius));
		}

		// Each fixed step: bodies move, then triggers hear what stays in them and what has left.
		internal static void Step() {
			var all = Engine.All<Collider2D>();
			var solid = all.FindAll(w => !w.isTrigger && !w.rigidbody2D);
			foreach (var body in Engine.All<Rigidbody2D>()) body.Step(solid);
			foreach (var t in all)
				if (t && t.isTrigger) {
					var now = all.FindAll(o => o != t && o && t.Overlaps(o));
					foreach (var o in now) Engine.Send(t.gameObject, "OnTriggerStay2D", o);
					foreach (var o in t.inside) if (o && !now.Contains(o)) Engine.Send(t.gameObject, "OnTriggerExit2D", o);
					t.inside = now;
				}
		}
	}
}
