// The host's part of the engine stand-in: it builds the scenes that the editor would hold (objects,
// components, the public fields the editor fills, blank placeholder art), starts "mainMenu" as on an
// Android phone, and turns the commands typed on standard input into input frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class gameHost {
	static Type[] art = { typeof(Texture), typeof(Font), typeof(AudioClip), typeof(GUISkin) };

	public static void Main() {
		start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) run(line);
	}

	public static void start() {
		Engine.reset();
		Application.platform = RuntimePlatform.Android;
		Engine.buildScene = build;
		Engine.load("mainMenu");
	}

	static void build(string scene) {
		if (scene == "mainMenu") {
			GameObject ads = Engine.prefab("ads");
			ads.AddComponent<BaiduAdsScript>();
			GameObject menu = new GameObject("mainMenu");
			menu.AddComponent<AudioSource>();
			fill(menu.AddComponent<mainMenu>()).ads = ads;
			return;
		}
		// "level1" to "level20" share one layout: the camera 5 units behind the ball, the hole 12 ahead.
		GameObject ball = new GameObject("ball");
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.mass = 20;
		body.drag = 1;
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<AudioSource>();
		GameObject arrow = new GameObject("pointArrow");
		fill(ball.AddComponent<shooterScript>()).pointArrow = arrow.transform;
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 2, -5);
		camera.AddComponent<movingScript>().target = ball.transform;
		fill(camera.AddComponent<cameraScript>()).ball = ball;
		GameObject hole = new GameObject("hole");
		hole.transform.position = new Vector3(0, 0, 12);
		hole.AddComponent<SphereCollider>();
		hole.AddComponent<AudioSource>();
		fill(hole.AddComponent<nextLevel>()).ball = ball;
	}

	/// <summary>Gives each art field a blank placeholder named after it; a skin gets the 42 custom styles the scripts index.</summary>
	static T fill<T>(T script) {
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => art.Contains(f.FieldType))) {
			UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
			placeholder.name = f.Name;
			if (placeholder is GUISkin skin) skin.customStyles = Enumerable.Range(0, 42).Select(i => new GUIStyle { name = "style" + i }).ToArray();
			f.SetValue(script, placeholder);
		}
		return script;
	}

	/// <summary>screen W H, frames N, click X Y, hold X Y N, drag DX, key escape, look.</summary>
	public static void run(string command) {
		string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault()) {
			case null: break;
			case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
			case "frames": frames(int.Parse(w[1])); break;
			case "click": press(w[1], w[2], 1); break;
			case "hold": press(w[1], w[2], int.Parse(w[3])); break;
			case "drag":
				Engine.held = true;
				Engine.mouseX = float.Parse(w[1]);
				frames(1);
				Engine.held = false;
				Engine.mouseX = 0;
				break;
			case "key":
				Engine.escape = w[1] == "escape";
				frames(1);
				Engine.escape = false;
				break;
			case "look": look(); break;
			default: Console.WriteLine("unknown command: " + command); break;
		}
	}

	static void frames(int count) {
		for (int i = 0; i < count && !Engine.quit; i++) Engine.frame();
	}

	/// <summary>The mouse held at X,Y for some frames, then released there in one more.</summary>
	static void press(string x, string y, int heldFrames) {
		Engine.pointerX = float.Parse(x);
		Engine.pointerY = float.Parse(y);
		Engine.held = true;
		frames(heldFrames);
		Engine.held = false;
		Engine.released = true;
		frames(1);
		Engine.released = false;
	}

	static void look() {
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (string d in Engine.drawn) Console.WriteLine("  " + d);
		foreach (GameObject o in Engine.objects) {
			Rigidbody body = o.GetComponent<Rigidbody>();
			Console.WriteLine("  " + o.name + " at " + o.transform.position + (body == null ? "" : " speed " + body.velocity.magnitude.ToString("0.##")));
		}
	}
}
