// Stands in for the Unity engine: objects, components and behaviours, with only what the game's
// scripts call and what a host needs to build a scene.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public string name;

		// As in Unity, an object reference tests true when it is set: if(dragged).
		public static implicit operator bool(Object o) {
			return (object)o != null;
		}
	}

	public class GameObject : Object {

		public string tag = "Untagged";

		public Transform transform;

		public List<Component> components = new List<Component>();

		public bool activeSelf = true;

		// A new object joins the current scene, as in Unity.
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }
	}

	public class Transform : Component {

		public Vector3 position;
	}

	public class MonoBehaviour : Component {

		// Set once the engine has called Start.
		internal bool started;
	}

	public class TextMesh : Component {

		public string text;
	}

	// A box of the given size, centred on its object's position.
	public class BoxCollider : Component {

		public Vector3 size = new Vector3(1, 1, 1);
	}
}
