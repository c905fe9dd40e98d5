using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Plays the program as a player would: its own start, scenes and typed commands, reading what it
// prints and the scene's objects.
static class Game
{
	static readonly string prefs = Path.Combine (Path.GetTempPath (), "deer-hunter-tests.prefs");
	static StringWriter output;

	// A first start, with these PlayerPrefs ("key=value") saved before it.
	public static void Start (params string[] saved)
	{
		File.WriteAllLines (prefs, saved);
		Restart ();
	}

	public static void Restart ()
	{
		Engine.PrefsFile = prefs;
		output = new StringWriter ();
		Console.SetOut (output);
		Program.Start ();
	}

	// What the commands print.
	public static string Do (params string[] commands)
	{
		int from = Printed.Length;
		foreach (string command in commands)
			Program.Run (command);
		return Printed.Substring (from);
	}

	public static string Printed { get { return output.ToString (); } }

	// From the splash through the menu into level n, unlocked, half a second after it starts.
	public static string Level (int n)
	{
		Start ("Level" + n + "Lock=False");
		return Do ("wait 4", "click btnPlay", "click " + n, "wait 2.5");
	}

	public static bool Shown (string name)
	{
		return GameObject.Find (name) != null;
	}

	public static T Get<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static GameObject[] All (string name)
	{
		return Engine.Objects.Where (o => o.name == name).ToArray ();
	}

	public static string[] Saved ()
	{
		return File.ReadAllLines (prefs);
	}
}
