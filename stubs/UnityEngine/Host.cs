// Stand-in only: the part of the Unity host that runs the scene, which Unity's API doesn't offer.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		// The connected gamepads, as Input.GetJoystickNames lists them.
		public static string[] gamepads = new string[0];
		internal static string[] buttonsDown = new string[0];

		// One frame with these buttons down: Start once for each new script, then Update, each for
		// the enabled scripts on active objects, looked at again after the Starts.
		public static void RunFrame(params string[] buttons) {
			buttonsDown = buttons;
			foreach (MonoBehaviour script in Running().Where(s => !s.started)) {
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Running().Where(s => s.started)) {
				Call(script, "Update");
			}
			buttonsDown = new string[0];
		}

		// Empties the scene, PlayerPrefs and the gamepads, as a new run would.
		public static void Clear() {
			GameObject.all.Clear();
			PlayerPrefs.ints.Clear();
			gamepads = new string[0];
		}

		static MonoBehaviour[] Running() {
			return GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components)
				.OfType<MonoBehaviour>().Where(s => s.enabled).ToArray();
		}

		// Unity calls these by name, private or not.
		internal static void Call(MonoBehaviour script, string method) {
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			info?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
