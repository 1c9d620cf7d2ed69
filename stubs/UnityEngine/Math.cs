// Stand-in for the Unity engine (UnityEngine): its vectors, rotations, colours and Random, with only
// the members that the game's scripts call. System.Numerics does the quaternion arithmetic.
using System;
using Num = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		// Approximate, as Unity's: equal within 1e-5.
		public static bool operator == (Vector3 a, Vector3 b) { return Num.Vector3.Distance (a.N, b.N) < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		/// <summary>
		/// Equals is approximate here, like ==, unlike Unity, where Equals compares x, y and z
		/// exactly.
		/// </summary>
		public override bool Equals (object o) { return o is Vector3 v && this == v; }
		public override int GetHashCode () { return System.HashCode.Combine (x, y, z); }
		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
		internal Num.Vector3 N { get { return new Num.Vector3 (x, y, z); } }
		internal Vector3 (Num.Vector3 v) : this (v.X, v.Y, v.Z) {}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 operator - (Vector2 a) { return new Vector2 (-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }
		// Unity's order: z first, then x, then y, which is yaw-pitch-roll.
		public static Quaternion Euler (float x, float y, float z) {
			const float rad = MathF.PI / 180;
			return new Quaternion (Num.Quaternion.CreateFromYawPitchRoll (y * rad, x * rad, z * rad));
		}
		internal Num.Quaternion N { get { return new Num.Quaternion (x, y, z, w); } }
		internal Quaternion (Num.Quaternion q) : this (q.X, q.Y, q.Z, q.W) {}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();
		// Both ends can come out, also when a > b.
		public static float Range (float a, float b) { return a + (b - a) * (random.Next (0x1000001) / (float)0x1000000); }
		// b is left out; an empty range gives a.
		public static int Range (int a, int b) { return random.Next (a, Math.Max (a, b)); }
		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					var v = new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f));
					if (v.N.LengthSquared () <= 1) return v;
				}
			}
		}
	}
}
