// Stands in for Unity's Animator, Camera and UI components: they keep what the scripts set, and
// draw nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Animator : Behaviour {
		// Bools and triggers alike, as Unity's GetBool reads both; with no state machine to use a
		// trigger up, it stays set.
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			parameters[name] = value;
		}

		public void SetTrigger(string name) {
			parameters[name] = true;
		}

		public bool GetBool(string name) {
			return parameters.TryGetValue(name, out bool value) && value;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60f;
		public float nearClipPlane = 0.3f;
		// The screen's size, which the host sets.
		public int pixelWidth { get; set; }
		public int pixelHeight { get; set; }
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }

		// The first enabled camera on an active object tagged "MainCamera".
		public static Camera main {
			get {
				return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>())
					.FirstOrDefault(camera => camera != null && camera.enabled);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
	}
}
