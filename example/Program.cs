// The start: plays the engine's and the scene's part, then turns each line of input into a button
// message, a trigger or a wait.
using System.Globalization;
using UnityEngine;

// The data folder comes from PERSISTENT_DATA_PATH, or else a .cardriver folder in the home folder;
// it is created first because PlayerPrefs writes its file there, and that write fails if the
// folder is missing.
Application.persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
	?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cardriver");
Directory.CreateDirectory(Application.persistentDataPath);
// Build already runs the first frames, so each Start has run before the first command is read.
scene.Build();
for (string line; (line = Console.ReadLine()) != null;)
	scene.Command(line);

public static class scene {
	/// <summary>
	/// An inactive object keeps its children out of activeInHierarchy too, so the engine skips
	/// their behaviours and GameObject.Find misses them; a null parent leaves the object at the
	/// top.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true) {
		var g = new GameObject(name);
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Returns the first object of that name, active or not; an unknown name gives null, and the
	/// command that uses it then throws.
	/// </summary>
	public static GameObject Get(string name) => Engine.objects.Find(g => g.name == name);

	// The scenes' objects, wired as the inspector holds them, started by the first frames.
	public static void Build() {
		Engine.Reset();
		var m = Make("menu").AddComponent<menu>();
		m.page01 = Make("page01");
		m.page02 = Make("page02");
		m.page03 = Make("page03");
		m.page04 = Make("page04");
		m.loader = Make("loader");
		m.infoPopup = Make("infoPopup");
		m.music = Make("music").AddComponent<AudioSource>();
		m.rateus = Make("rateus").AddComponent<UILabel>();

		var ad = Make("myadd").AddComponent<myadd>();
		ad.kimlik = "cardriver2";
		ad.parentPopup = Make("parentPopup", null, false);
		ad.addPopup = Make("addPopup", ad.parentPopup).AddComponent<UITexture>();
		ad.smartButton = Make("smartButton");

		Make("share").AddComponent<shere>();
		var pause = Make("pause");
		pause.AddComponent<pausePanel>();
		Make("pausePanel", pause, false);
		Make("collider", Make("body")).AddComponent<Collider>();

		var turn = Make("platform").AddComponent<platform>();
		turn.platformObj = Make("platformObj");
		turn.engellerObj = Make("engellerObj");
		turn.to = 90;
		var lift = Make("lift").AddComponent<asansor>();
		lift.tw = lift.gameObject.AddComponent<TweenPosition>();
		lift.to = new Vector3(0, 10, 0);

		Make("rtus").AddComponent<rtus>();
		Make("angleButton").AddComponent<angleButton>().target = Make("camera");
		// 0.1 seconds is five frames of 0.02, so every Start and a few Updates run.
		Engine.Run(0.1f);
	}

	// Each command runs a frame after it, as the game goes on.
	public static void Command(string line) {
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		if (w[0] == "show")
			foreach (var g in Engine.objects)
				Console.WriteLine($"{g.name} {(g.activeSelf ? "active" : "inactive")} {g.transform.localPosition} y={g.transform.rotation.eulerAngles.y:0.0} "
					+ g.components.OfType<UILabel>().FirstOrDefault()?.text.ReplaceLineEndings(" "));
		else if (w[0] == "blink")
			Console.WriteLine(staticRandom.GetBlinkTime());
		else if (w[0] == "wait")
			Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
		else if (w[0] is "enter" or "exit")
			Get(w[1]).SendMessage(w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Get(w[2]).components.OfType<Collider>().First());
		else
			Get(w[0]).SendMessage(w[1], w.Length > 2 ? bool.Parse(w[2]) : null);
		// Run(0) still makes one frame, so the message's Updates, due Invokes and coroutines take
		// a step.
		Engine.Run(0);
	}
}
