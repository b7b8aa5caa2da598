// Stand-in for the Unity engine, not Unity's code: the player's services (levels, time, screen, input, prefs, log, GUI) as the scripts call them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

	public enum KeyCode { Escape = 27 }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel { get; internal set; }

		// Carried out at the end of the frame.
		public static void LoadLevel (int index) { Host.pendingLevel = index; }

		public static void Quit () { Host.quit = true; }

		// Prints the address and opens nothing.
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	public static class Time
	{
		/// <summary>
		/// Set by the host to the frame count over framesPerSecond, not measured from the clock as
		/// in Unity.
		/// </summary>
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, whatever the display; Unity reports the real screen.
		/// </summary>
		public static int width { get { return Size (1280); } }
		public static int height { get { return Size (720); } }

		static int Size (int pixels)
		{
			if (Host.constructing)
				throw new InvalidOperationException ("the screen can't be read in a behaviour's constructor; read it in Awake or Start");
			return pixels;
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		public static int touchCount { get { return Host.touches.Count; } }

		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains (key); }

		public static Touch GetTouch (int index) { return new Touch { position = Host.touches[index] }; }

		public static float GetAxis (string axisName)
		{
			float value;
			Host.axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) { object value; return prefs.TryGetValue (key, out value) && value is int ? (int)value : 0; }

		public static string GetString (string key) { object value; return prefs.TryGetValue (key, out value) && value is string ? (string)value : ""; }

		public static void SetInt (string key, int value) { prefs[key] = value; }

		public static void SetString (string key, string value) { prefs[key] = value; }

		/// <summary>
		/// Writes nothing: prefs last only for the run, while Unity saves them to disk.
		/// </summary>
		public static void Save () { }

		public static void DeleteAll () { prefs.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message) { Host.output (message == null ? "Null" : message.ToString ()); }

		/// <summary>
		/// Draws nothing, unlike Unity's scene-view line.
		/// </summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { }
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }

		public static void StartActivityIndicator () { Debug.Log ("activity indicator"); }
	}

	public class AndroidJavaObject { }

	public class AndroidJavaClass : AndroidJavaObject { }

	public class GUIText : Behaviour { }

	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle horizontalSlider = new GUIStyle ();
		public GUIStyle horizontalSliderThumb = new GUIStyle ();
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static void DrawTexture (Rect position, Texture image) { Host.Draw ("texture", position, image == null ? "null" : image.name, null); }

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) { DrawTexture (position, image); }

		public static void Label (Rect position, string text, GUIStyle style) { Host.Draw ("label", position, text, style); }

		public static bool Button (Rect position, string text, GUIStyle style) { return Host.Button (position, text, style); }

		public static bool Button (Rect position, Texture image, GUIStyle style) { return Host.Button (position, image == null ? "null" : image.name, style); }
	}
}
