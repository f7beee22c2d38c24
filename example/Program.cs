// Plays the Unity engine's part on the stand-in for it: builds the game's two scenes in code, runs
// one frame for each typed line and prints what the screen would show.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	// The six arrays that BuyItems and CheckItems index, with the PlayerPrefs key and the size of each.
	static string[] fields = { "Glasses", "Hats", "Guns", "Smokes", "Jewels", "Texts" };
	static string[] keys = { "Glass", "Hat", "Gun", "Smoke", "Jewel", "Text" };
	static int[] sizes = { 6, 4, 5, 8, 2, 6 };

	static int level;

	// The shop's behaviour, whose public methods its buttons call.
	static BuyItems shop;

	// Clears the scene, builds scene 0 (editing) or 1 (shop) and runs its first frame.
	public static void Load(int index) {
		Engine.Clear();
		Application.levelRequested = -1;
		level = index;
		if (level == 1) {
			shop = new GameObject("Shop").AddComponent<BuyItems>();
			Fill(shop, false);
			shop.Coins = new GameObject("Coins").AddComponent<TextMesh>();
		} else {
			Fill(new GameObject("Items").AddComponent<CheckItems>(), true);
			GameObject camera = new GameObject("Main Camera");
			camera.transform.position = new Vector3(0, 0, -10);
			Camera.main = camera.AddComponent<Camera>();
			camera.AddComponent<DragObjectRay>();
			GameObject board = new GameObject("Board");
			board.transform.position = new Vector3(5.5f, -3.5f, 0);
			board.AddComponent<BoxCollider>();
		}
		Engine.Frame();
	}

	// Fills the behaviour's six arrays as the scene does, with one object per PlayerPrefs key. In the
	// editing scene they lie in rows of one unit boxes, tagged Items, for DragObjectRay.
	static void Fill(MonoBehaviour behaviour, bool items) {
		for (int row = 0; row < fields.Length; row++) {
			GameObject[] array = new GameObject[sizes[row]];
			for (int i = 0; i < array.Length; i++) {
				array[i] = new GameObject(keys[row] + i);
				if (items) {
					array[i].tag = "Items";
					array[i].transform.position = new Vector3(-6 + 1.5f * i, 4 - 1.5f * row, 0);
					array[i].AddComponent<BoxCollider>();
				}
			}
			behaviour.GetType().GetField(fields[row]).SetValue(behaviour, array);
		}
	}

	// Sets one frame's input from a typed line and runs that frame. False for an unknown line, which
	// runs no frame.
	public static bool Step(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int x = 0, y = 0;
		if (words.Length == 2 && words[0] == "key" && Enum.IsDefined(typeof(KeyCode), words[1])) {
			Input.keyDown = Enum.Parse<KeyCode>(words[1]);
		} else if (words.Length == 2 && words[0] == "click" && level == 1) {
			// A button's OnClick calls the shop's public method by name.
			MethodInfo method = typeof(BuyItems).GetMethod(words[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (method == null) {
				return false;
			}
			method.Invoke(shop, null);
		} else if (words.Length == 3 && new[] { "down", "move", "up" }.Contains(words[0]) && int.TryParse(words[1], out x) && int.TryParse(words[2], out y)) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouseDown = words[0] == "down";
			Input.mouseUp = words[0] == "up";
		} else if (words.Length > 0) {
			return false;
		}
		Engine.Frame();
		return true;
	}

	static void Print() {
		Console.WriteLine(level == 1 ? "scene 1: shop" : "scene 0: editing");
		if (level == 1) {
			Console.WriteLine("Coins: " + shop.Coins.text);
		}
		string[] hidden = Engine.objects.Where(o => !o.activeSelf).Select(o => o.name).ToArray();
		Console.WriteLine("hidden: " + (hidden.Length > 0 ? string.Join(", ", hidden) : "none"));
		foreach (GameObject item in Engine.objects.Where(o => o.activeSelf && o.tag == "Items")) {
			Vector3 p = item.transform.position;
			Console.WriteLine(string.Format("{0} at ({1:0.00}, {2:0.00}, {3:0.00})", item.name, p.x, p.y, p.z));
		}
	}

	// dotnet run --project example [scene]: one frame a line of standard input, until Escape quits
	// or the input ends.
	public static void Main(string[] args) {
		Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		Print();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			if (!Step(line)) {
				Console.WriteLine("unknown: " + line);
				continue;
			}
			if (Application.levelRequested >= 0) {
				Load(Application.levelRequested);
			}
			Print();
		}
	}
}
