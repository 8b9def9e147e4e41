// A plain stand-in for the Unity engine, not Unity itself: only the members src/main.cs calls.
// The host (example/) sets the axes and the frame time.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class MonoBehaviour {
	}

	public class GameObject {
		public Transform transform = new Transform ();
	}

	public class Transform {
		public Vector3 localPosition;
		public Vector3 localScale;
		/// <summary>
		/// A plain field, so an angle reads back exactly as set, negatives included; Unity's
		/// eulerAngles reads back normalized to 0 to 360 degrees.
		/// </summary>
		public Vector3 eulerAngles;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
	}

	public struct Vector3 {
		public float x, y, z;

		public static Vector3 zero { get { return new Vector3 (); } }
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public const float Rad2Deg = 180f / PI;

		public static float Sin (float f) { return (float)Math.Sin (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
	}

	public static class Input {
		// the host's current value of each axis
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		/// <summary>
		/// Returns the host's value exactly as set; Unity can smooth keyboard axes across frames.
		/// </summary>
		public static float GetAxis (string axisName) {
			float value;
			if (!axes.TryGetValue (axisName, out value)) {
				throw new ArgumentException ("Input Axis " + axisName + " is not setup");
			}
			return value;
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}
