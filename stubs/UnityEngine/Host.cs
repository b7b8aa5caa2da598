// Not Unity's: the host side of the stand-in, what the engine's player does around the scripts. The start and the tests drive the frames through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// What one frame's OnGUI showed: a texture, a label or a button, with its texture name or text and its style's index in the skin.
	public class Drawn
	{
		public string kind, content;
		public Rect rect;
		public int style;

		public override string ToString ()
		{
			return string.Format ("{0} {1:0} {2:0} {3:0} {4:0} \"{5}\"{6}", kind, rect.x, rect.y, rect.width, rect.height, content, style < 0 ? "" : " style " + style);
		}
	}

	public static class Host
	{
		public const int framesPerSecond = 20;
		// The builder of each level, run by Application.LoadLevel.
		public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		// This frame's input: a GUI click (y down), the fingers on the screen (y up), the keys pressed, the movement axes.
		public static Vector2? click;
		public static readonly List<Vector2> touches = new List<Vector2> ();
		public static readonly List<KeyCode> keys = new List<KeyCode> ();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static readonly List<Drawn> drawn = new List<Drawn> ();
		public static Action<string> output = Console.WriteLine;
		public static bool quit;
		// Every object of the loaded scene, children included.
		public static readonly List<GameObject> objects = new List<GameObject> ();

		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>> ();
		internal static int? pendingLevel;
		// While a behaviour's constructor runs, as the player runs it when its scene loads, where the screen can't be read.
		internal static bool constructing;
		static readonly List<Scheduled> scheduled = new List<Scheduled> ();
		static int frame;

		class Scheduled
		{
			public MonoBehaviour owner;
			public float time;
			public int frame;
			public Action action;
		}

		// One frame in Unity's order: Start, Update, due Invokes and coroutines, OnGUI, then destroys and a pending LoadLevel. The input is used up.
		public static void Frame ()
		{
			Time.time = ++frame / (float)framesPerSecond;
			foreach (MonoBehaviour behaviour in Live ())
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in Live ())
				Call (behaviour, "Update");
			foreach (Scheduled due in scheduled.ToArray ())
				if (due.time <= Time.time && due.frame < frame && scheduled.Remove (due) && !due.owner.gameObject.destroyed)
					Guard (due.owner, "coroutine", due.action);
			drawn.Clear ();
			foreach (MonoBehaviour behaviour in Live ())
				Call (behaviour, "OnGUI");
			foreach (KeyValuePair<float, Object> destroy in destroys.ToArray ())
				if (destroy.Key <= Time.time && destroys.Remove (destroy))
					Remove (destroy.Value);
			click = null;
			touches.Clear ();
			keys.Clear ();
			if (pendingLevel != null)
				Load (pendingLevel.Value);
		}

		static void Load (int level)
		{
			pendingLevel = null;
			if (!builders.ContainsKey (level))
			{
				Debug.Log ("Level " + level + " has no builder");
				return;
			}
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear ();
			behaviours.Clear ();
			scheduled.Clear ();
			destroys.Clear ();
			builders[level] ();
			Application.loadedLevel = level;
		}

		// The scripts destroy whole objects only.
		static void Remove (Object obj)
		{
			GameObject go = (GameObject)obj;
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove (go);
			behaviours.RemoveAll (b => b.gameObject == go);
			foreach (Transform child in go.transform.children.ToArray ())
				Remove (child.gameObject);
		}

		// The behaviours of this moment, each taken only while it is still enabled and active.
		static IEnumerable<MonoBehaviour> Live () { return behaviours.ToArray ().Where (b => b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.destroyed); }

		// Calls a method by name, as Unity sends its messages; an exception is logged and the frame goes on.
		public static void Call (MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				Guard (behaviour, methodName, () => {
					IEnumerator routine = method.Invoke (behaviour, null) as IEnumerator;
					if (routine != null)
						Resume (behaviour, routine);
				});
		}

		static void Guard (MonoBehaviour behaviour, string where, Action action)
		{
			try
			{
				action ();
			}
			catch (Exception e)
			{
				Exception cause = e is TargetInvocationException ? e.InnerException : e;
				Debug.Log (cause.GetType ().Name + ": " + cause.Message + " in " + behaviour.GetType ().Name + "." + where);
			}
		}

		internal static void Schedule (MonoBehaviour owner, float delay, Action action)
		{
			scheduled.Add (new Scheduled { owner = owner, time = Time.time + delay, frame = frame, action = action });
		}

		// Runs a coroutine to its next yield; a WaitForSeconds resumes it after its time, anything else on the next frame.
		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			Schedule (owner, wait == null ? 0 : wait.seconds, () => Resume (owner, routine));
		}

		internal static void Draw (string kind, Rect rect, string content, GUIStyle style)
		{
			drawn.Add (new Drawn { kind = kind, rect = rect, content = content, style = style == null || GUI.skin == null ? -1 : Array.IndexOf (GUI.skin.customStyles, style) });
		}

		// A button takes the frame's click when the click is inside it.
		internal static bool Button (Rect rect, string content, GUIStyle style)
		{
			Draw ("button", rect, content, style);
			if (click == null || !rect.Contains (click.Value))
				return false;
			click = null;
			return true;
		}
	}
}
