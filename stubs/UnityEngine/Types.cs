// Stand-in for Unity's value types and maths (Vector2/3/4, Color, Mathf, Random) and the
// game clock (Time), which Engine.Frame advances.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }

		internal static void Advance (float dt)
		{
			frameCount++;
			// deltaTime is always the fixed step times timeScale; Unity measures the real frame
			// time and caps it by maximumDeltaTime.
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset ()
		{
			timeScale = 1f;
			time = deltaTime = 0f;
			frameCount = 0;
		}
	}

	public static class Random
	{
		static System.Random rng = new System.Random ();
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
		/// <summary>
		/// NextDouble stays below 1, so max comes back only through float rounding, while Unity's
		/// float Range includes max.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)rng.NextDouble () * (max - min); }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
		public static float Pow (float f, float p) { return (float)Math.Pow (f, p); }
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static bool operator == (Vector3 a, Vector3 b) { return Distance (a, b) < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return Mathf.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp (t, 0f, 1f);
			return a + (b - a) * t;
		}
		public override string ToString () { return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ", " + z.ToString ("F1") + ")"; }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Vector4 one { get { return new Vector4 (1, 1, 1, 1); } }
		public static implicit operator Color (Vector4 v) { return new Color (v.x, v.y, v.z, v.w); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static bool operator == (Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator != (Color x, Color y) { return !(x == y); }
		public override bool Equals (object o) { return o is Color c && this == c; }
		public override int GetHashCode () { return r.GetHashCode () ^ g.GetHashCode () ^ b.GetHashCode () ^ a.GetHashCode (); }
		public override string ToString () { return "RGBA(" + r.ToString ("F3") + ", " + g.ToString ("F3") + ", " + b.ToString ("F3") + ", " + a.ToString ("F3") + ")"; }
	}

}
