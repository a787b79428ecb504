// Plain stand-in for the Unity engine: vectors, colours, random numbers, rendering and sound.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public Vector2 normalized {
			get { float m = Vector3.Distance(this, new Vector2(0, 0)); return m > 1e-5f ? new Vector2(x / m, y / m) : new Vector2(0, 0); }
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(float d, Vector2 a) { return new Vector2(d * a.x, d * a.y); }
		public static bool operator ==(Vector2 a, Vector2 b) { return Vector3.Distance(a, b) < 1e-5f; }
		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 right => new Vector3(1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(d * a.x, d * a.y, d * a.z); }
		public static bool operator ==(Vector3 a, Vector3 b) { return Distance(a, b) < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static float Distance(Vector3 a, Vector3 b) {
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + Math.Clamp(t, 0, 1) * (b - a); }
	}

	public struct Quaternion {
		/// <summary>
		/// This identity has no fields at all, whereas Unity's holds w = 1.
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public static class Random {
		static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return max > min ? generator.Next(min, max) : min; }
	}

	public class Material : Object {
		public Color color = Color.white;
	}

	// Art is a blank placeholder: a renderer draws no image.
	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = Color.white;
	}

	// No sound device: playing prints a line.
	public class AudioSource : Component {
		public float volume = 1;
		public void Play() { Console.WriteLine("sound plays: " + name); }
	}
}
