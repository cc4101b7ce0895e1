// A stand-in for the Unity engine, not Unity itself: the UnityEngine members that the game's scripts
// call, with just enough behaviour that they run as they would in Unity, and the class Engine through
// which the host (the example) builds scenes and gives each frame its input. There is no renderer, no
// real physics engine and no sound device: it prints or records what would be drawn, played or called.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public enum RuntimePlatform { WindowsEditor, Android }
public enum KeyCode { Escape }
public enum TouchPhase { Stationary, Moved }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
	public static Vector3 up { get { return new Vector3(0, 1, 0); } }
	public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
	public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
}

public struct Quaternion {
	public static Quaternion identity { get { return new Quaternion(); } }
}

/// <summary>Only translation and scale: the scripts pass no rotation.</summary>
public struct Matrix4x4 {
	public Vector3 position, scale;
	public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { position = pos, scale = s }; }
}

public struct Rect {
	public float x, y, width, height;
	public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	public bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
	public override string ToString() { return string.Format("({0}, {1}, {2}, {3})", x, y, width, height); }
}

public class Object {
	public string name;
	public override string ToString() { return name; }

	/// <summary>Clones a GameObject with its components and their field values as "NAME(Clone)"; the clone is live and awake.</summary>
	public static Object Instantiate(Object original) {
		GameObject from = (GameObject)original;
		GameObject clone = new GameObject(from.name + "(Clone)");
		clone.tag = from.tag;
		clone.transform.position = from.transform.position;
		foreach (Component c in from.components.Skip(1)) {
			Component copy = (Component)c.MemberwiseClone();
			copy.gameObject = clone;
			clone.components.Add(copy);
		}
		foreach (Component c in clone.components) Engine.send(c, "Awake");
		return clone;
	}

	public static void DontDestroyOnLoad(Object target) {
		Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	public List<Component> components = new List<Component>();

	/// <summary>A new object is live in the scene; its first component is its Transform.</summary>
	public GameObject(string name) {
		this.name = name;
		AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public Transform transform { get { return (Transform)components[0]; } }

	/// <summary>Awake runs at once on a live object, and after the build while a scene loads.</summary>
	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		if (Engine.objects.Contains(this) && !Engine.loading) Engine.send(c, "Awake");
		return c;
	}

	public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
	public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }
	public static GameObject FindWithTag(string tag) { return Engine.objects.Find(o => o.tag == tag); }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform { get { return gameObject.transform; } }
	public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
}

public class MonoBehaviour : Component {
	internal bool started;
	public void Invoke(string methodName, float time) {
		Engine.invokes.Add((this, methodName, Engine.frameCount + (int)Math.Round(time / Time.deltaTime)));
	}
	public static void print(object message) { Debug.Log(message); }
}

public class Transform : Component {
	public Vector3 position, eulerAngles;

	/// <summary>Turns about a vertical line through point, clockwise seen from above; the scripts pass only Vector3.up.</summary>
	public void RotateAround(Vector3 point, Vector3 axis, float angle) {
		double a = angle * Math.PI / 180;
		Vector3 d = position - point;
		position = point + new Vector3((float)(d.x * Math.Cos(a) + d.z * Math.Sin(a)), d.y, (float)(d.z * Math.Cos(a) - d.x * Math.Sin(a)));
		eulerAngles.y = (eulerAngles.y + angle) % 360;
	}
}

public class Rigidbody : Component {
	public Vector3 velocity, angularVelocity;
	public float mass = 1, drag;
	/// <summary>Unity's default force mode: the force acts for one physics step.</summary>
	public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * (Time.deltaTime / mass); }
}

public class SphereCollider : Component { public float radius = 0.5f; }
public class Collision { }
public class Texture : Object { }
public class Font : Object { }
public class AudioClip : Object { }

public class AudioSource : Component {
	public bool loop;
	public AudioClip clip;
	public void Play() { Engine.log("play " + clip + (loop ? " (loop)" : "")); }
	public void Stop() { Engine.log("stop " + clip); }
	public void PlayOneShot(AudioClip sound) { Engine.log("sound " + sound); }
}

public static class PlayerPrefs {
	public static Dictionary<string, object> values = new Dictionary<string, object>();
	public static int GetInt(string key) { return values.GetValueOrDefault(key) is int i ? i : 0; }
	public static void SetInt(string key, int value) { values[key] = value; }
	public static string GetString(string key) { return values.GetValueOrDefault(key) as string ?? ""; }
	public static void SetString(string key, string value) { values[key] = value; }
}

public static class Debug {
	public static void Log(object message) { Engine.log(message.ToString()); }
	public static void LogError(object message) { Engine.log("error: " + message); }
}

public static class Time {
	public static float deltaTime { get { return 0.02f; } }
}

public static class Screen {
	public static int width = 1280, height = 800;
}

public static class Application {
	public static RuntimePlatform platform;
	public static string loadedLevelName;
	/// <summary>Takes effect at the end of the frame.</summary>
	public static void LoadLevel(string name) { Engine.next = name; }
	public static void Quit() { Engine.log("quit"); Engine.quit = true; }
}

public struct Touch { public TouchPhase phase; }

/// <summary>One finger on Android, else a mouse: button 0, Escape, and the finger as touch 0, moved while the pointer moves.</summary>
public static class Input {
	public static bool GetMouseButton(int button) { return Engine.held; }
	public static bool GetMouseButtonUp(int button) { return Engine.released; }
	public static bool GetKeyDown(KeyCode key) { return Engine.escape; }
	public static int touchCount { get { return Application.platform == RuntimePlatform.Android && Engine.held ? 1 : 0; } }
	public static Touch GetTouch(int index) {
		if (index >= touchCount) throw new ArgumentException("Index out of bounds.");
		return new Touch { phase = Engine.mouseX != 0 ? TouchPhase.Moved : TouchPhase.Stationary };
	}
	public static float GetAxis(string axisName) { return axisName == "Mouse X" ? Engine.mouseX : 0; }
}

public class GUIStyle {
	public string name;
}

public class GUISkin : Object {
	public GUIStyle[] customStyles = new GUIStyle[0];
}

/// <summary>Records what each frame draws; a button takes the pointer back through the matrix into design units.</summary>
public static class GUI {
	public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

	/// <summary>True in the frame the mouse is released inside it; the first such button uses the click up.</summary>
	public static bool Button(Rect position, string text, GUIStyle style) {
		Engine.drawn.Add("Button " + style.name + " \"" + text + "\" " + position);
		if (!Engine.released || Engine.clickUsed || !under(position)) return false;
		return Engine.clickUsed = true;
	}

	public static bool RepeatButton(Rect position, string text, GUIStyle style) {
		Engine.drawn.Add("RepeatButton " + style.name + " " + position);
		return Engine.held && under(position);
	}

	public static void DrawTexture(Rect position, Texture image) { Engine.drawn.Add("DrawTexture " + image + " " + position); }
	public static void Label(Rect position, string text) { Engine.drawn.Add("Label \"" + text + "\" " + position); }

	static bool under(Rect position) {
		return position.Contains((Engine.pointerX - matrix.position.x) / matrix.scale.x, (Engine.pointerY - matrix.position.y) / matrix.scale.y);
	}
}

public class AndroidJavaObject {
	/// <summary>The stand-in for the phone's activity keeps whether its banner shows.</summary>
	public bool bannerShown;
	public void Call(string methodName, params object[] args) {
		Engine.log("activity: " + methodName + "(" + string.Join(", ", args) + ")");
		if (methodName == "ShowBanner") bannerShown = true;
		if (methodName == "HideBanner") bannerShown = false;
	}
}

public class AndroidJavaClass : AndroidJavaObject {
	public AndroidJavaClass(string className) { }
	/// <summary>UnityPlayer.currentActivity: the activity stand-in on Android, none elsewhere.</summary>
	public T GetStatic<T>(string fieldName) {
		return Application.platform == RuntimePlatform.Android ? (T)(object)Engine.activity : default(T);
	}
}

/// <summary>
/// The host's side: the live objects, the frame loop as Unity calls scripts, the input of the
/// current frame (pointer in screen pixels from the top left) and what the last frame drew.
/// </summary>
public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();
	public static HashSet<GameObject> kept = new HashSet<GameObject>();
	public static List<string> drawn = new List<string>();
	public static Action<string> buildScene;
	public static AndroidJavaObject activity;
	public static bool held, released, escape, quit;
	public static float pointerX, pointerY, mouseX;
	internal static bool loading, clickUsed;
	internal static string next;
	internal static int frameCount;
	internal static List<(MonoBehaviour target, string method, int due)> invokes = new List<(MonoBehaviour, string, int)>();
	static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

	public static void log(string line) { Console.WriteLine(line); }

	/// <summary>A fresh engine: no objects, no stored prefs, a new activity.</summary>
	public static void reset() {
		objects.Clear(); kept.Clear(); invokes.Clear(); touching.Clear(); PlayerPrefs.values.Clear();
		activity = new AndroidJavaObject();
		held = released = escape = quit = false;
		mouseX = 0;
		next = null;
		Screen.width = 1280;
		Screen.height = 800;
	}

	/// <summary>A prefab: an object that is not live until it is cloned.</summary>
	public static GameObject prefab(string name) {
		GameObject o = new GameObject(name);
		objects.Remove(o);
		return o;
	}

	/// <summary>Every object that DontDestroyOnLoad did not keep goes; the host builds the scene, then it wakes.</summary>
	public static void load(string scene) {
		log("load " + scene);
		objects.RemoveAll(o => !kept.Contains(o));
		invokes.RemoveAll(i => !objects.Contains(i.target.gameObject));
		Application.loadedLevelName = scene;
		int first = objects.Count;
		loading = true;
		buildScene(scene);
		loading = false;
		foreach (Component c in objects.Skip(first).SelectMany(o => o.components).ToList()) send(c, "Awake");
	}

	public static void frame() {
		frameCount++;
		drawn.Clear();
		clickUsed = false;
		List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		foreach (MonoBehaviour s in scripts.Where(s => !s.started)) {
			s.started = true;
			send(s, "Start");
		}
		foreach (var i in invokes.Where(i => i.due <= frameCount).ToList()) {
			invokes.Remove(i);
			send(i.target, i.method);
		}
		step();
		foreach (MonoBehaviour s in scripts) send(s, "Update");
		foreach (MonoBehaviour s in scripts) send(s, "OnGUI");
		if (next != null) {
			string scene = next;
			next = null;
			load(scene);
		}
	}

	/// <summary>Moves each rigidbody by its velocity, slows it by its drag, and tells both spheres of a pair that first touch.</summary>
	static void step() {
		foreach (Rigidbody r in objects.SelectMany(o => o.components).OfType<Rigidbody>()) {
			r.transform.position += r.velocity * Time.deltaTime;
			r.velocity = r.velocity * Math.Max(0, 1 - r.drag * Time.deltaTime);
		}
		List<SphereCollider> spheres = objects.SelectMany(o => o.components).OfType<SphereCollider>().ToList();
		foreach (SphereCollider a in spheres) foreach (SphereCollider b in spheres.Where(b => b != a)) {
			if ((a.transform.position - b.transform.position).magnitude > a.radius + b.radius) touching.Remove((a, b));
			else if (touching.Add((a, b))) foreach (Component c in a.gameObject.components) send(c, "OnCollisionEnter", new Collision());
		}
	}

	/// <summary>Calls a message by name, private ones too, as Unity does.</summary>
	public static void send(Component target, string message, params object[] args) {
		MethodInfo m = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
	}
}
}
