// Stand-in for the Unity engine, not Unity's code: objects, components and behaviours as the scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be instantiated here, where this cast throws for anything
			// else; Unity also takes a component and copies it with its object.
			GameObject source = (GameObject)original;
			GameObject copy = source.Copy (null, position - source.transform.position);
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) { Destroy (obj, 0); }

		public static void Destroy (Object obj, float t) { Host.destroys.Add (new KeyValuePair<float, Object> (Time.time + t, obj)); }

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy && go.GetComponent (type) != null)
					return go.GetComponent (type);
			return null;
		}

		internal object Clone () { return MemberwiseClone (); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; }
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)Attach (new Transform ());
			Host.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		/// <summary>
		/// Only the flag changes: unlike Unity, no OnEnable or OnDisable is sent.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public Component AddComponent (Type componentType)
		{
			Component component;
			Host.constructing = true;
			try
			{
				component = (Component)Activator.CreateInstance (componentType);
			}
			finally
			{
				Host.constructing = false;
			}
			return Attach (component);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component GetComponent (Type type) { return components.Find (type.IsInstanceOfType); }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		// Components of active objects only, disabled components included.
		public Component[] GetComponentsInChildren (Type type)
		{
			List<Component> found = new List<Component> ();
			if (activeInHierarchy)
			{
				found.AddRange (components.FindAll (type.IsInstanceOfType));
				foreach (Transform child in transform.children)
					found.AddRange (child.gameObject.GetComponentsInChildren (type));
			}
			return found.ToArray ();
		}

		/// <summary>
		/// Matches the exact name only; Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) { return Host.objects.Find (o => o.name == name && o.activeInHierarchy); }

		Component Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null)
			{
				behaviour.started = false;
				Host.behaviours.Add (behaviour);
				Host.Call (behaviour, "Awake");
			}
			return component;
		}

		internal GameObject Copy (Transform parent, Vector3 shift)
		{
			GameObject copy = new GameObject (name) { tag = tag, layer = layer, activeSelf = activeSelf };
			foreach (Component component in components)
				if (!(component is Transform))
					copy.Attach ((Component)component.Clone ());
			copy.transform.position = transform.position + shift;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Copy (copy.transform, shift);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Camera camera { get { return gameObject.camera; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public sealed class Transform : Component
	{
		/// <summary>
		/// A plain world position: moving a parent leaves its children where they are, unlike
		/// Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) { Host.Schedule (this, time, () => Host.Call (this, methodName)); }

		public void StartCoroutine (IEnumerator routine) { Host.Resume (this, routine); }

		public static void print (object message) { Debug.Log (message); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The argument is ignored, so nothing is added; Unity adds the required component when the
		/// script is added.
		/// </summary>
		public RequireComponent (Type requiredComponent) { }
	}
}

namespace UnityEngine.SocialPlatforms
{
	// Unity's social platform API; the menu names the namespace and uses none of it.
	public interface ISocialPlatform { }
}
