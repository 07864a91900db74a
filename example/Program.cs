// Does the engine's part: builds the two levels the scenes would hold, runs frames and takes typed commands.
// Usage: dotnet run --project example -- [WIDTH HEIGHT [DATA_FOLDER]]
using System.IO;
using System.Linq;
using UnityEngine;

public static class Levels {
	public const float Step = 1f / 30;

	public static void Build (int level) {
		if (level == 0) {
			GameObject intro = new GameObject("Intro");
			intro.AddComponent<IntroScript>().DogeSign = Blank();
			intro.AddComponent<IntroLoad>();
			// On its own object: DontDestroyOnLoad keeps the whole object, and a kept IntroLoad would load level 1 every frame.
			new GameObject("Ads").AddComponent<AdManager>();
			GameObject text = new GameObject("Loading text");
			text.AddComponent<GUIText>().text = "Connecting to the network";
			text.AddComponent<AudioSource>();
			text.AddComponent<AutoType>().sound = new AudioClip { name = "type" };
			return;
		}
		GameObject main = new GameObject("Main");
		main.AddComponent<Economy>();
		main.AddComponent<Statistics>();
		main.AddComponent<Saving>();
		Disabled<MainGUI854>(main).DogeSign = Blank();
		Disabled<MainGUI960>(main).DogeSign = Blank();
		Disabled<MainGUI1280>(main).DogeSign = Blank();
		Disabled<ShopGUI854>(main);
		Disabled<StatsGUI854>(main);
		Disabled<MiscGUI854>(main);
		Disabled<ShopGUI960>(main);
		Disabled<StatsGUI960>(main);
		Disabled<MiscGUI960>(main);
		Disabled<ShopGUI1280>(main);
		Disabled<StatsGUI1280>(main);
		Disabled<MiscGUI1280>(main);
		main.AddComponent<ResolutionScript>();
		main.AddComponent<InactiveGame>();
		SoundScript sound = main.AddComponent<SoundScript>();
		sound.audio = main.AddComponent<AudioSource>();
		sound.buttonSound = new AudioClip { name = "button" };
	}

	// A frame with a mouse press at the centre of the first button whose text starts with the given text, then one without.
	public static bool Click (string text) {
		GUI.Item button = GUI.Drawn.FirstOrDefault(i => i.Kind == "Button" && i.Text.StartsWith(text));
		if (button.Text == null) {
			return false;
		}
		Press(button.Rect.x + button.Rect.width / 2, button.Rect.y + button.Rect.height / 2);
		return true;
	}

	public static void Press (float x, float y) {
		Engine.Frame(Step, new Vector2(x, y));
		Engine.Frame(Step);
	}

	// One frame in which the first touch moves by dy pixels.
	public static void Drag (float dy) {
		Engine.Frame(Step, null, new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, dy) });
	}

	public static void Wait (float seconds) {
		for (int i = 0; i < System.Math.Round(seconds / Step) && Engine.Running; i++) {
			Engine.Frame(Step);
		}
	}

	static Texture2D Blank () {
		return new Texture2D { name = "DogeSign" };
	}

	static T Disabled<T> (GameObject owner) where T : MonoBehaviour, new() {
		T component = owner.AddComponent<T>();
		component.enabled = false;
		return component;
	}
}

static class Program {
	static void Main (string[] args) {
		string data = args.Length > 2 ? args[2] : Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "dogecoin-idle-game");
		Engine.BuildLevel = Levels.Build;
		Engine.Start(args.Length > 1 ? int.Parse(args[0]) : 1280, args.Length > 1 ? int.Parse(args[1]) : 800, data);
		Engine.Frame(Levels.Step);
		Show();
		string line;
		while (Engine.Running && (line = System.Console.ReadLine()) != null) {
			if (Run(line.Trim().Split(' ', 2))) {
				Show();
			} else {
				System.Console.WriteLine("Unknown command: " + line);
			}
		}
		if (Engine.Running) {
			Application.Quit();
			Show();
		}
	}

	static bool Run (string[] words) {
		string rest = words.Length > 1 ? words[1] : "";
		string[] point = rest.Split(' ');
		float x, y;
		switch (words[0]) {
		case "wait":
			if (!float.TryParse(rest, out x)) {
				return false;
			}
			Levels.Wait(x);
			return true;
		case "click":
			if (point.Length == 2 && float.TryParse(point[0], out x) && float.TryParse(point[1], out y)) {
				Levels.Press(x, y);
				return true;
			}
			if (!Levels.Click(rest)) {
				System.Console.WriteLine("No button starts with: " + rest);
			}
			return true;
		case "drag":
			if (!float.TryParse(rest, out y)) {
				return false;
			}
			Levels.Drag(y);
			return true;
		case "focus":
			if (rest != "on" && rest != "off") {
				return false;
			}
			Engine.Focus(rest == "on");
			Engine.Frame(Levels.Step);
			return true;
		case "quit":
			Application.Quit();
			return true;
		}
		return false;
	}

	// The screen of the last frame, then what was opened, played or shown since the last time.
	static void Show () {
		System.Console.WriteLine("--- screen " + Screen.width + "x" + Screen.height);
		foreach (GUI.Item item in GUI.Drawn) {
			System.Console.WriteLine(item.Kind + " (" + item.Rect.x + ", " + item.Rect.y + ", " + item.Rect.width + ", " + item.Rect.height + ") " + Escape(item.Text));
		}
		foreach (GUIText text in Object.FindObjectsOfType<GUIText>()) {
			System.Console.WriteLine("GUIText " + Escape(text.text));
		}
		foreach (string shown in Engine.Events) {
			System.Console.WriteLine(shown);
		}
		Engine.Events.Clear();
	}

	static string Escape (string text) {
		return text.Replace("\n", "\\n");
	}
}
