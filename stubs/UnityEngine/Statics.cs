// Stands in for Unity's static helpers and Vector3: PlayerPrefs kept in memory for the run, Input
// read from the frame that the host runs.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	public static class Input {
		public static bool GetButtonDown(string buttonName) {
			// A name counts as down only during the RunFrame call that listed it, and any name is
			// accepted; Unity throws for a button that is not set up in its input settings.
			return Array.IndexOf(Host.buttonsDown, buttonName) >= 0;
		}

		public static string[] GetJoystickNames() {
			return Host.gamepads;
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180.0);

		public static float Tan(float f) {
			return (float)Math.Tan(f);
		}
	}

	public static class Debug {
		public static void LogWarning(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public static Vector3 operator *(float d, Vector3 a) {
			return new Vector3(d * a.x, d * a.y, d * a.z);
		}

		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}
}
