// Stand-in for the Unity engine, not Unity's code: textures, sound and animation. Sound is a printed clip name.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public static class Resources
	{
		// A texture named after the asset when Resources/<path>.png ships beside the program.
		public static Object Load (string path, Type systemTypeInstance)
		{
			return File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D (0, 0) { name = path } : null;
		}
	}

	public class AudioClip : Object
	{
		public readonly float length;

		// Not Unity's: the host makes the clips that a scene would hold.
		public AudioClip (string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		public void Play () { Sound (clip, enabled && gameObject.activeInHierarchy); }

		public void PlayOneShot (AudioClip clip, float volumeScale) { Sound (clip, enabled && gameObject.activeInHierarchy); }

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Sound (clip, true); }

		static void Sound (AudioClip clip, bool playing)
		{
			if (playing && clip != null && AudioListener.volume > 0)
				Debug.Log ("sound: " + clip.name);
		}
	}

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
		internal float length, start = float.NegativeInfinity;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		AnimationState current;

		// Not Unity's: the host gives the object its clips and their lengths.
		public void AddClip (string name, float length) { states[name] = new AnimationState { length = length }; }

		// null for a clip that the object lacks.
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				states.TryGetValue (name, out state);
				return state;
			}
		}

		public bool isPlaying { get { return current != null && Time.time < current.start + current.length / Math.Abs (current.speed); } }

		public bool IsPlaying (string name) { return isPlaying && current == this[name]; }

		public bool Play (string animation)
		{
			if (this[animation] == null)
				return false;
			current = this[animation];
			current.start = Time.time;
			return true;
		}
	}
}
