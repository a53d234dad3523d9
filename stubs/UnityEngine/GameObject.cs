// Stands in for the Unity engine's objects and components, which can't run here: a flat scene with
// no hierarchy, no rendering and no serialization.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class GameObject {
		// The scene: every object made, in the order made.
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		// As in Unity, a script's Awake runs at once on an active object.
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf && component is MonoBehaviour script) {
				Host.Call(script, "Awake");
			}
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		// Like Unity's, these see active objects only.
		public static GameObject Find(string name) {
			return all.Find(o => o.activeSelf && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return all.Find(o => o.activeSelf && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return all.FindAll(o => o.activeSelf && o.tag == tag).ToArray();
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;
	}
}
