using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the stand-in hold static state: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the scripts as the start joins them: the start's scene builders, and frames and input through the stand-in's host.
public abstract class GameTest
{
	protected readonly List<string> log = new List<string> ();

	protected GameTest ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerFire.level_menu = PlayerFire.isPause = PlayerFire.Tank_Texture = SniperEnemyAI.enemiesStop = Host.quit = false;
		FPSInputController.isPlayerMoveActive = false;
		AudioListener.volume = 1;
		Application.platform = RuntimePlatform.Android;
		Host.output = log.Add;
		Scenes.Register ();
	}

	protected static PlayerFire fire { get { return (PlayerFire)UnityEngine.Object.FindObjectOfType (typeof(PlayerFire)); } }

	protected static void Load (int level)
	{
		Application.LoadLevel (level);
		Frames (2);
	}

	protected static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Host.Frame ();
	}

	protected static void Wait (float seconds) { Frames ((int)Math.Ceiling (seconds * Host.framesPerSecond)); }

	protected static void Click (float x, float y)
	{
		Host.click = new Vector2 (x, y);
		Host.Frame ();
	}

	protected static void Touch (float x, float y)
	{
		Host.touches.Add (new Vector2 (x, y));
		Host.Frame ();
	}

	protected static void Fire () { Touch (1180, 150); }

	protected static void Escape ()
	{
		Host.keys.Add (KeyCode.Escape);
		Host.Frame ();
	}

	protected static bool Drew (string content) { return Host.drawn.Exists (d => d.content == content); }

	protected static int Count (string name) { return Host.objects.Count (o => o.name == name); }

	protected bool Heard (string clip) { return log.Contains ("sound: " + clip); }

	// Removes every enemy of every wave, as their delayed Destroy would.
	protected static void ClearWaves ()
	{
		foreach (GameObject enemy in Host.objects.Where (o => o.name.StartsWith ("Enemy")).ToArray ())
			UnityEngine.Object.Destroy (enemy);
		Frames (2);
	}
}
