// Stands in for the Unity engine: the scene and the frame loop that the host drives, with the
// application, input and prefs that the game's scripts call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		// Every object of the current scene.
		public static List<GameObject> objects = new List<GameObject>();

		// Removes the scene, before the host loads another.
		public static void Clear() {
			objects.Clear();
			Camera.main = null;
		}

		// One frame: Start for each behaviour that has not started, then Update for each, on active
		// objects only. Then the input events of this frame are over.
		public static void Frame() {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours()) {
				Call(behaviour, "Update");
			}
			Input.keyDown = null;
			Input.mouseDown = false;
			Input.mouseUp = false;
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		// Start and Update are private in the scripts, so Unity finds them by name.
		static void Call(MonoBehaviour behaviour, string method) {
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) {
				info.Invoke(behaviour, null);
			}
		}
	}

	public static class Application {

		public static bool quitRequested;

		// The level that LoadLevel asked for, for the host to load; -1 when none.
		public static int levelRequested = -1;

		public static void Quit() {
			quitRequested = true;
		}

		public static void LoadLevel(int index) {
			levelRequested = index;
		}
	}

	public enum KeyCode { A, Escape }

	// The host sets the events of one frame; they last until the frame ends.
	public static class Input {

		public static KeyCode? keyDown;

		public static bool mouseDown;

		public static bool mouseUp;

		public static Vector3 mousePosition;

		public static bool GetKeyDown(KeyCode key) {
			return keyDown == key;
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && mouseUp;
		}
	}

	// Keeps each value as a "key=value" line of a text file, written on each SetInt, so that a new
	// run reads what the last one wrote.
	public static class PlayerPrefs {

		static string file = "PlayerPrefs.txt";

		static Dictionary<string, int> values;

		// The host can point the prefs at another file; it is read on the next call.
		public static string path {
			get { return file; }
			set { file = value; values = null; }
		}

		// A missing key reads 0.
		public static int GetInt(string key) {
			int value;
			return Values().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			Values()[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}

		static Dictionary<string, int> Values() {
			if (values == null) {
				values = new Dictionary<string, int>();
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						string[] parts = line.Split('=');
						values[parts[0]] = int.Parse(parts[1]);
					}
				}
			}
			return values;
		}
	}
}
