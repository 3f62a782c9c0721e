// Does Unity's part for the game's scripts: builds each scene by name with the objects that its
// script looks up or has set in the inspector (placeholder art, 256x64), steps the frames at 60 a
// second and feeds the typed input. The race itself is not part of this code: go, finish, win and
// crash set what it would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program {
	const float frame = 1 / 60f;

	public static void Main () {
		// Each line of standard input is one command until input ends; Start runs first so a scene
		// is already loaded.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start () {
		Screen.width = 1280;
		Screen.height = 800;
		// Engine.Frame calls sceneBuilder for every pending load, so it must be set before the
		// first Load or that frame throws.
		Engine.sceneBuilder = Build;
		Load("MenuManager");
	}

	public static void Run (string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0]) {
		case "click":
			// The button counts as pressed for exactly one frame: SetMouseButton(true) marks it
			// down, Engine.Frame clears that at its end, and the second frame runs with it
			// released.
			Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
			Input.SetMouseButton(true);
			Engine.Frame(frame);
			Input.SetMouseButton(false);
			Engine.Frame(frame);
			break;
		case "touch":
			Input.touches.Add(new Touch { position = new Vector2(Number(w[1]), Number(w[2])) });
			Held();
			break;
		case "key":
			Input.keys.Add(w[1] == "up" ? KeyCode.UpArrow : KeyCode.DownArrow);
			Held();
			break;
		case "wait":
			for (int i = (int)Math.Round(Number(w[1]) * 60); i > 0; i--) Engine.Frame(frame);
			break;
		case "scene": Load(w[1]); break;
		case "go": JControlledCar.started = true; break;
		case "finish":
		case "win":
			// The results are set before LevelComplete is queued because its script reads them
			// when it starts in the frame that Load runs; w[0] decides which of levelcompletes and
			// gameWin is true.
			newsmoothfollow.initTime = Number(w[1]);
			JControlledCar.timeseconds = Number(w[2]);
			JControlledCar.levelcompletes = w[0] == "finish";
			JControlledCar.gameWin = w[0] == "win";
			Load("LevelComplete");
			break;
		case "crash":
			JControlledCar.levelfail = true;
			JControlledCar.carhit = true;
			Load("levelfail");
			break;
		case "show": Show(); break;
		default: Console.WriteLine("unknown command: " + line); break;
		}
	}

	/// <summary>
	/// Invariant culture reads "125.7" the same in every locale; a missing argument or a word that
	/// is no number throws.
	/// </summary>
	static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static void Load (string scene) {
		// LoadLevel only queues the name, so the frame run here builds the scene and calls its
		// scripts' Start, Update and OnGUI once.
		Application.LoadLevel(scene);
		Engine.Frame(frame);
	}

	static void Held () {
		Engine.Frame(frame);
		Input.touches.Clear();
		Input.keys.Clear();
		// Touches and keys last one frame; the flags are printed after that frame has seen them.
		Console.WriteLine("accelG " + multitouch.accelG + " deAccelG " + multitouch.deAccelG);
	}

	static void Show () {
		foreach (GameObject o in Engine.objects) {
			if (!o.activeInHierarchy) continue;
			if (o.guiTexture != null) Console.WriteLine("texture " + o.name + " " + o.guiTexture.texture.name + " " + Pixels(o.guiTexture.GetScreenRect()));
			if (o.guiText != null) Console.WriteLine("text " + o.name + " \"" + o.guiText.text + "\"");
		}
		foreach (KeyValuePair<string, Rect> b in GUI.drawn)
			Console.WriteLine("button \"" + b.Key + "\" " + Pixels(new Rect(b.Value.x, Screen.height - b.Value.y - b.Value.height, b.Value.width, b.Value.height)));
		foreach (KeyValuePair<string, object> p in PlayerPrefs.saved) Console.WriteLine("pref " + p.Key + " " + p.Value);
		Console.WriteLine("volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
	}

	static string Pixels (Rect r) {
		return string.Format(CultureInfo.InvariantCulture, "{0:0.#} {1:0.#} {2:0.#} {3:0.#}", r.x, r.y, r.width, r.height);
	}

	// Scene names match whatever their case, as in Unity.
	static void Build (string scene) {
		Console.WriteLine("scene " + scene);
		// Names are lowered first; the regex takes "LEVEL3" as level 3 and cannot match
		// levelcomplete or levelfail, which have no digits.
		string name = scene.ToLowerInvariant();
		Match level = Regex.Match(name, @"^level(\d+)$");
		if (name == "menumanager") {
			foreach (string o in new string[] { "dummymenu", "menucar", "Carlight" }) new GameObject(o);
			foreach (string o in new string[] { "menu_title", "menustart", "SettingsBtn", "storebtn", "lBoard", "Achivements", "mgames", "facebook" }) Art(o);
			Script<menu>();
		}
		else if (name == "loading") Script<Loading>();
		else if (name == "loading1") Script<Loading1>();
		else if (name == "levelselectionpage") Script<levels>();
		else if (name == "settingsnew") {
			mute icon = Art("sound").gameObject.AddComponent<mute>();
			icon.transform.position = new Vector3(0.45f, 0.45f, 0);
			icon.muteTex = new Texture2D { name = "mute" };
			icon.unMuteTex = new Texture2D { name = "unmute" };
		}
		else if (level.Success) {
			JControlledCar.currentlevel = int.Parse(level.Groups[1].Value);
			// These flags are static and keep the last level's values, so each level load resets
			// them.
			JControlledCar.started = false;
			JControlledCar.levelfail = false;
			GameObject panel = new GameObject("NewPlayareabtns");
			multitouch pedals = Script<multitouch>();
			// With the panel as parent, deactivating NewPlayareabtns hides both pedals from Find
			// and show; at 1280x800 Gbrake starts at 64,80 and GDrivee at 1088,80.
			pedals.Gbrake = Pedal("Gbrake", panel, 0.05f);
			pedals.GDrivee = Pedal("GDrivee", panel, 0.85f);
			Script<Sounds_PlayArea>().sound_CarIdle = Sound("sound_CarIdle");
		}
		else if (name == "levelcomplete") {
			LevelComplete_New results = Script<LevelComplete_New>();
			foreach (FieldInfo f in typeof(LevelComplete_New).GetFields()) {
				// Every public GUITexture or GUIText field gets an object named after the field,
				// which is how tests find remTime_Gui and the other results objects.
				if (f.FieldType == typeof(GUITexture)) f.SetValue(results, Art(f.Name));
				if (f.FieldType == typeof(GUIText)) f.SetValue(results, new GameObject(f.Name).AddComponent<GUIText>());
			}
			Script<LevelCompleteSound>().Button_Sound = Sound("Button_Sound");
		}
		else if (name == "levelfail") {
			foreach (string o in new string[] { "BG", "completetext", "title", "home", "replay", "mgames", "innerbox", "crashboard", "leveltext" }) Art(o);
			Script<levelfail>();
		}
	}

	static T Script<T> () where T : MonoBehaviour, new() {
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	static GUITexture Art (string name) {
		GUITexture art = new GameObject(name).AddComponent<GUITexture>();
		// The 256x64 inset at 0,0 makes the screen rect start at the position times the screen
		// size.
		art.texture = new Texture2D { name = name };
		art.pixelInset = new Rect(0, 0, 256, 64);
		return art;
	}

	static GUITexture Pedal (string name, GameObject panel, float x) {
		GUITexture pedal = Art(name);
		pedal.transform.parent = panel.transform;
		pedal.transform.position = new Vector3(x, 0.1f, 0);
		return pedal;
	}

	static GameObject Sound (string name) {
		GameObject o = new GameObject(name);
		o.AddComponent<AudioSource>();
		return o;
	}
}
