using System.Net;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test has its own persistentDataPath and log, and the ad server's host pointed at adFiles.
public abstract class start {
	protected static string adFiles = Directory.CreateTempSubdirectory().FullName;
	protected StringWriter log = new();

	static start() {
		adServer.Serve(adFiles, 8091);
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:8091");
	}

	protected start() {
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Console.SetOut(log);
	}

	protected static T Get<T>(string name) => scene.Get(name).components.OfType<T>().First();

	// Runs commands as typed into the example; returns what they logged.
	protected string Run(params string[] commands) {
		log.GetStringBuilder().Clear();
		foreach (var command in commands)
			scene.Command(command);
		return log.ToString();
	}

	protected static menu Launch() {
		scene.Build();
		return Get<menu>("menu");
	}
}
