// Stand-in for the Unity engine's services (Time, Input, Screen, Debug, PlayerPrefs, Application,
// AudioListener): only what the game's scripts call, with Unity's meaning. What a player would see
// or hear is printed, one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Game time: deltaTime is the frame time scaled by timeScale, and time adds it up.
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		internal static bool[] held = new bool[3], down = new bool[3];

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown (int button) { return down [button]; }
		public static bool GetMouseButton (int button) { return held [button]; }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	// Kept in a text file, a "key=value" line each, written on every change so a restart keeps them.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		internal static void Load ()
		{
			values = File.Exists (Engine.PrefsFile)
				? File.ReadAllLines (Engine.PrefsFile).Select (l => l.Split (new[] { '=' }, 2)).ToDictionary (p => p [0], p => p [1])
				: new Dictionary<string, string> ();
		}

		public static string GetString (string key, string defaultValue)
		{
			string value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return int.TryParse (GetString (key, null), out value) ? value : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			File.WriteAllLines (Engine.PrefsFile, values.Select (p => p.Key + "=" + p.Value));
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index)
		{
			Engine.levelToLoad = index;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("[url] " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("[quit]");
			Engine.Quitting = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
