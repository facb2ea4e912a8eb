using System.Net;
using UnityEngine;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test launches the example's scene with its own persistentDataPath, reads the log from the
// console, and has the ad server's host pointed at a stand-in that serves adFiles.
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

	protected static menu Launch() {
		scene.Build();
		return Get<menu>("menu");
	}
}
