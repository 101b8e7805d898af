// Stand-in for the Unity engine's value types and math helpers that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public void Set(float newX, float newY, float newZ) { x = newX; y = newY; z = newZ; }

		/// <summary>t is clamped to 0..1.</summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			return a + (b - a) * t;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	/// <summary>Holds Euler angles; the game turns objects about z only.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public Quaternion(Vector3 euler) { eulerAngles = euler; }

		public static Quaternion identity { get { return new Quaternion(Vector3.zero); } }

		/// <summary>
		/// Only eulerAngles.z is used here, so v turns only in the xy plane and x or y angles have
		/// no effect, while Unity's product applies the full 3D rotation.
		/// </summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double a = q.eulerAngles.z * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(a) - v.y * Math.Sin(a)), (float)(v.x * Math.Sin(a) + v.y * Math.Cos(a)), v.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public static class Mathf
	{
		public static float Round(float f) { return (float)Math.Round(f); }
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	/// <summary>Seeded the same way every run, so runs repeat.</summary>
	public static class Random
	{
		static System.Random rng = new System.Random(1);

		internal static void Reset() { rng = new System.Random(1); }

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) { return min >= max ? min : rng.Next(min, max); }

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					var v = new Vector3((float)rng.NextDouble() * 2 - 1, (float)rng.NextDouble() * 2 - 1, (float)rng.NextDouble() * 2 - 1);
					if (v.x * v.x + v.y * v.y + v.z * v.z <= 1) return v;
				}
			}
		}
	}
}
