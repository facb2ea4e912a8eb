// Stand-in for the Unity engine, which is not here: the members that the scripts call, and the frame
// loop (Engine) that Unity runs. There is no renderer, physics or Android.
using System.Collections;
using System.Reflection;
using System.Text;
using SkiaSharp;

namespace UnityEngine;

public class GameObject {
	public string name;
	public Transform transform;
	public List<Component> components = new();
	public bool activeSelf { get; private set; } = true;

	public GameObject(string name) {
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name && g.activeInHierarchy);

	public void SendMessage(string message, object value = null) {
		bool received = false;
		foreach (var component in components.ToList())
			received |= component.Call(message, value);
		if (!received)
			Debug.LogError("SendMessage " + message + " has no receiver on " + name + "!");
	}
}

public class Object {
	public static void Destroy(Object obj) => (obj as Texture2D)?.bitmap.Dispose();
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	public void SendMessage(string message, object value = null) => gameObject.SendMessage(message, value);

	// Calls the method of that name, of any visibility, with no argument or one.
	internal bool Call(string method, object value = null) {
		var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m?.Invoke(this, m.GetParameters().Length == 0 ? null : [value]) is IEnumerator routine)
			((MonoBehaviour)this).StartCoroutine(routine);
		return m != null;
	}
}

public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition;
	public Quaternion rotation;

	public Transform GetChild(int index) => Engine.objects.Select(g => g.transform).Where(t => t.parent == this).ElementAt(index);

	// Adds the degrees and keeps each angle in 0..360.
	public void Rotate(Vector3 by) {
		var e = rotation.eulerAngles;
		rotation.eulerAngles = new Vector3(Turn(e.x + by.x), Turn(e.y + by.y), Turn(e.z + by.z));
	}

	static float Turn(float angle) => (angle % 360 + 360) % 360;
}

public class MonoBehaviour : Component {
	public void StartCoroutine(IEnumerator routine) {
		if (routine.MoveNext())
			Engine.routines.Add(routine);
	}

	public void Invoke(string method, float delay) => Engine.invokes.Add((Time.time + delay, this, method));
}

// Unity's frame loop: Start once, then Update on the active objects, the Invokes that are due, and one
// step of each coroutine at the end of the frame.
public static class Engine {
	public static List<GameObject> objects = new();
	internal static List<IEnumerator> routines = new();
	internal static List<(float time, MonoBehaviour behaviour, string method)> invokes = new();
	static HashSet<MonoBehaviour> started = new();

	public static void Reset() {
		objects = new();
		routines = new();
		invokes = new();
		started = new();
		Time.time = 0;
	}

	// One frame at the least.
	public static void Run(float seconds) {
		float end = Time.time + seconds;
		do Frame();
		while (Time.time < end);
	}

	static void Frame() {
		Time.time += Time.deltaTime;
		var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		foreach (var behaviour in live.Where(started.Add).ToList())
			behaviour.Call("Start");
		foreach (var behaviour in live)
			behaviour.Call("Update");
		foreach (var due in invokes.Where(i => i.time <= Time.time).ToList()) {
			invokes.Remove(due);
			due.behaviour.Call(due.method);
		}
		foreach (var routine in routines.ToList())
			if (!routine.MoveNext())
				routines.Remove(routine);
	}
}

public static class Time {
	public static float time;
	public static float deltaTime = 0.02f;
}

public struct Vector3 {
	public float x, y, z;

	public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

	public static Vector3 zero => new();

	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
		new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);

	public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}

public struct Quaternion {
	public Vector3 eulerAngles;
}

public struct Rect {
	public Rect(float x, float y, float width, float height) { }
}

public class Collider : Component { }

public class AudioSource : Component {
	public bool isPlaying;

	public void Play() {
		isPlaying = true;
		Debug.Log("Music: play");
	}

	public void Stop() {
		isPlaying = false;
		Debug.Log("Music: stop");
	}
}

// Kept in a file in persistentDataPath, so that values last between launches as on the phone.
public static class PlayerPrefs {
	static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

	static Dictionary<string, int> Load() => File.Exists(file)
		? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

	public static int GetInt(string key, int value = 0) => Load().GetValueOrDefault(key, value);

	public static void SetInt(string key, int value) {
		var prefs = Load();
		prefs[key] = value;
		File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
	}
}

public static class Application {
	public static string persistentDataPath;
	public static bool isEditor;

	public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	public static void Quit() => Debug.Log("Quit");
	public static void LoadLevel(string level) => Debug.Log("LoadLevel " + level);
}

public static class Debug {
	public static void Log(object message) => Console.WriteLine(message);
	public static void LogError(object message) => Console.WriteLine("Error: " + message);
}

public static class Screen {
	public static int width = 800, height = 480;
}

public class WaitForEndOfFrame { }

public enum TextureFormat { RGB24 }

// Real images, decoded and encoded with SkiaSharp.
public class Texture2D : Object {
	internal SKBitmap bitmap;

	public Texture2D(int width, int height, TextureFormat format, bool mipmap) => bitmap = new SKBitmap(width, height);

	// Not an image: 8 by 8, as in Unity.
	internal Texture2D(byte[] data) => bitmap = SKBitmap.Decode(data) ?? new SKBitmap(8, 8);

	public int width => bitmap.Width;
	public int height => bitmap.Height;

	// There is no renderer, so the screen that it reads is blank.
	public void ReadPixels(Rect source, int x, int y) => bitmap.Erase(SKColors.Black);

	public void Apply() { }

	public byte[] EncodeToPNG() => bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
}

// A real HTTP GET, which http_proxy can point at this machine; it blocks until done.
public class WWW {
	static HttpClient client = new();
	byte[] data = [];
	public string error;

	public WWW(string url) {
		try {
			var response = client.GetAsync(url).Result;
			if (response.IsSuccessStatusCode)
				data = response.Content.ReadAsByteArrayAsync().Result;
			else
				error = (int)response.StatusCode + " " + response.ReasonPhrase;
		} catch (Exception e) {
			error = e.Message;
		}
	}

	public string text => Encoding.UTF8.GetString(data);
	public Texture2D texture => new(data);
}

// There is no Android here: each call is logged, and what it returns stands for that call.
public class AndroidJavaObject {
	string name;

	public AndroidJavaObject(string className) => name = className;

	public override string ToString() => name;

	public void Call(string method, params object[] args) => Call<string>(method, args);

	public T Call<T>(string method, params object[] args) => Answer<T>(name + "." + method + "(" + string.Join(", ", args) + ")");

	protected T Answer<T>(string call) {
		Debug.Log("Android: " + call);
		return typeof(T) == typeof(string) ? (T)(object)call : (T)(object)new AndroidJavaObject(call);
	}
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) : base(className) { }

	public T GetStatic<T>(string field) => Answer<T>(this + "." + field);

	public T CallStatic<T>(string method, params object[] args) => Call<T>(method, args);
}
