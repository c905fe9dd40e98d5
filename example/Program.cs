// The program: does the engine's part for the game's scripts (builds the scenes, runs the frames,
// delivers taps and the mouse) and takes typed commands, one a line, as a player's taps.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null && Run (line)) {
		}
	}

	// Starts the game from the splash scene; saved PlayerPrefs are read again.
	public static void Start ()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register ();
		Engine.Boot ();
	}

	// Runs one command; every command but wait is followed by one frame. False once the game ends.
	public static bool Run (string line)
	{
		string[] word = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return true;
		if (word [0] == "quit")
			return false;
		try {
			switch (word [0]) {
			case "wait":
				Wait (float.Parse (word [1]));
				return !Engine.Quitting;
			case "click":
				// NGUI sends a tap to the widget as the message OnClick.
				Active (word [1]).SendMessage ("OnClick");
				break;
			case "shoot":
				Vector3 target = Active (word [1]).transform.position;
				Active ("FPSCamera").transform.LookAt (target);
				Active ("M24_Gun").GetComponent<Gun> ().Shoot ();
				break;
			case "zoom":
				Active ("M24_Gun").GetComponent<Gun> ().Zoom ();
				break;
			case "drag":
				int button = int.Parse (word [1]);
				Engine.Mouse (button, true, new Vector3 (float.Parse (word [2]), float.Parse (word [3]), 0));
				Engine.Frame ();
				Engine.Mouse (button, true, new Vector3 (float.Parse (word [4]), float.Parse (word [5]), 0));
				Wait (float.Parse (word [6]));
				Engine.Mouse (button, false, Input.mousePosition);
				break;
			case "show":
				Show ();
				break;
			default:
				Console.WriteLine ("error: unknown command " + word [0]);
				break;
			}
		} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine ("error: " + e.Message);
		}
		Engine.Frame ();
		return !Engine.Quitting;
	}

	static void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / Engine.FrameTime) && !Engine.Quitting; i++)
			Engine.Frame ();
	}

	static GameObject Active (string name)
	{
		GameObject obj = GameObject.Find (name);
		if (obj == null)
			throw new ArgumentException ("no active object " + name);
		return obj;
	}

	static void Show ()
	{
		Console.WriteLine ("scene " + Application.loadedLevel + " timeScale " + Time.timeScale + " volume " + AudioListener.volume);
		foreach (GameObject obj in Engine.Objects.Where (o => o.activeInHierarchy)) {
			UILabel label = obj.GetComponent<UILabel> ();
			UISprite sprite = obj.GetComponent<UISprite> ();
			Gun gun = obj.GetComponent<Gun> ();
			Camera camera = obj.GetComponent<Camera> ();
			Console.WriteLine (obj.name + " " + obj.tag + " " + obj.transform.position
				+ (label != null ? " text=\"" + label.text + "\"" : "") + (sprite != null ? " fill=" + sprite.fillAmount.ToString ("0.###") : "")
				+ (gun != null ? " zooming=" + gun.Zooming : "") + (camera != null ? " depth=" + camera.depth + " facing=" + obj.transform.forward : ""));
		}
	}
}
