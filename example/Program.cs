// The start: loads scene 0, then runs the frames for each typed command and prints the log of those frames and what the last one drew.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	const string usage = "commands: click X Y | touch X Y [SECONDS] | key Escape | wait SECONDS | call METHOD (of PlayerFire or PlayerProperties)";
	static readonly List<string> log = new List<string> ();

	public static void Main ()
	{
		Host.output = log.Add;
		Scenes.Register ();
		Application.LoadLevel (0);
		Run (0, null);
		Run (0, null);
		Console.WriteLine (usage);
		Show ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			if (Command (line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)))
				Show ();
			else
				Console.WriteLine (usage);
		if (Host.quit)
			Console.WriteLine ("Application quit");
	}

	static bool Command (string[] words)
	{
		float x = 0, y = 0, seconds = 0;
		KeyCode key;
		switch (words.Length == 0 ? "" : words[0])
		{
		case "click":
			if (words.Length != 3 || !Number (words[1], out x) || !Number (words[2], out y))
				return false;
			Run (0, () => Host.click = new Vector2 (x, y));
			return true;
		case "touch":
			if (words.Length < 3 || words.Length > 4 || !Number (words[1], out x) || !Number (words[2], out y) || (words.Length == 4 && !Number (words[3], out seconds)))
				return false;
			Run (seconds, () => Host.touches.Add (new Vector2 (x, y)));
			return true;
		case "key":
			if (words.Length != 2 || !Enum.TryParse (words[1], out key) || !Enum.IsDefined (typeof(KeyCode), key))
				return false;
			Run (0, () => Host.keys.Add (key));
			return true;
		case "wait":
			if (words.Length != 2 || !Number (words[1], out seconds))
				return false;
			Run (seconds, null);
			return true;
		case "call":
			return words.Length == 2 && (Call (typeof(PlayerFire), words[1]) || Call (typeof(PlayerProperties), words[1]));
		}
		return false;
	}

	static bool Number (string word, out float value)
	{
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && value >= 0;
	}

	// Frames with the given input for that many seconds, at least one.
	static void Run (float seconds, Action input)
	{
		float end = Time.time + seconds;
		do
		{
			if (input != null)
				input ();
			Host.Frame ();
		} while (Time.time < end && !Host.quit);
	}

	// A public method with no parameters of the scene's script, as another script would call it, then one frame.
	static bool Call (Type type, string methodName)
	{
		MonoBehaviour script = (MonoBehaviour)UnityEngine.Object.FindObjectOfType (type);
		if (script == null || type.GetMethod (methodName, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null) == null)
			return false;
		Host.Call (script, methodName);
		Run (0, null);
		return true;
	}

	// The log, a line repeated in a row once with its count, then what the last frame drew.
	static void Show ()
	{
		for (int i = 0, count; i < log.Count; i += count)
		{
			for (count = 1; i + count < log.Count && log[i + count] == log[i]; count++)
				;
			Console.WriteLine (count == 1 ? log[i] : log[i] + " (x" + count + ")");
		}
		log.Clear ();
		Console.WriteLine ("screen:");
		foreach (Drawn drawn in Host.drawn)
			Console.WriteLine ("  " + drawn);
	}
}
