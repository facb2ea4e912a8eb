using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene with its own persistentDataPath, and reads the log from the console.
public abstract class start
{
	protected StringWriter log = new();

	protected start()
	{
		Engine.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Console.SetOut(log);
	}

	protected static GameObject Make(string name)
	{
		return new GameObject(name);
	}

	// The menu scene, wired as the inspector holds it, launched by its first frame.
	protected static menu Launch()
	{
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
		Engine.Run(0);
		return m;
	}
}
