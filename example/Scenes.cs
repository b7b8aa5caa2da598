// The host's part of the scenes: builds what scenes 0 to 3 would hold, with placeholder art and sound named after the fields that they fill.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	static readonly string[] enemyTags = { "StaticEnemyRifle", "StaticEnemyGun", "PatrolEnemy", "SniperLyingEnemy", "SniperEnemy" };

	public static void Register ()
	{
		Host.builders[0] = BuildMenu;
		Host.builders[1] = Host.builders[2] = Host.builders[3] = BuildLevel;
	}

	static void BuildMenu ()
	{
		GameObject menuObject = new GameObject ("Menu");
		menuObject.AddComponent<AudioSource> ();
		Menu menu = menuObject.AddComponent<Menu> ();
		menu.mySkin = Skin ();
		Fill (menu);
	}

	// The player looks along +z from the origin: the waves' enemies stand in line ahead, nearest first, then the Health pickup, the tank of wave 1 and a Metal target.
	static void BuildLevel ()
	{
		GameObject player = new GameObject ("Player") { tag = "MainCamera" };
		player.AddComponent<Camera> ();
		player.AddComponent<AudioSource> ();
		PlayerFire fire = player.AddComponent<PlayerFire> ();
		fire.character = player.AddComponent<CharacterController> ();
		fire.JoystickGameObj = new GameObject ("JoystickGameObj");
		fire.JoystickGameObj.AddComponent<Joystick> ();
		PlayerProperties properties = new GameObject ("PlayerProperties").AddComponent<PlayerProperties> ();
		fire.SPlayerProperties = properties;
		properties.SPlayerRotation = fire;
		properties.GunTT = Animated ("GunTT", "TTFire", 0.3f, "TTReload", 2);
		properties.GunMachine = Animated ("GunMachine", "Fire", 0.1f, "Reload", 2);
		properties.RL = Animated ("RL");
		properties.GunTT.SetActive (false);
		properties.RL.SetActive (false);
		Animated ("BreathAnim", "BreathSimple", 1, "IdleBreath", 1);
		fire.rlRocket = new GameObject ("rlRocket");
		fire.rlRocket.AddComponent<Rigidbody> ();
		fire.rocket = new GameObject ("rocket");
		fire.rocket.AddComponent<Rigidbody> ();
		fire.level = new GameObject[11];
		for (int i = 0; i < fire.level.Length; i++)
		{
			fire.level[i] = new GameObject ("level" + i);
			GameObject enemy = Animated ("Enemy" + i, "Daying_on_belt", 3, "MG_Die_on_belt", 3, "Daying_lying", 3);
			enemy.tag = enemyTags[i % enemyTags.Length];
			enemy.AddComponent<CapsuleCollider> ();
			enemy.AddComponent<Rigidbody> ();
			Place (enemy, 10 + 2 * i, fire.level[i]);
			fire.level[i].SetActive (i == 0);
		}
		Place (new GameObject ("TankBody") { tag = "TankBody" }, 40, fire.level[1]).AddComponent<Collider> ().radius = 2;
		Place (new GameObject ("Health") { tag = "Health" }, 35, null).AddComponent<Collider> ();
		Place (new GameObject ("Metal") { tag = "Metal" }, 50, null).AddComponent<Collider> ();
		fire.guiSkin = properties.guiSkin = Skin ();
		Fill (fire);
		Fill (properties);
	}

	static GameObject Place (GameObject go, float z, GameObject parent)
	{
		go.transform.position = new Vector3 (0, 0, z);
		go.transform.parent = parent == null ? null : parent.transform;
		return go;
	}

	// An object with an Animation that holds the named clips, each followed by its length.
	static GameObject Animated (string name, params object[] clips)
	{
		GameObject go = new GameObject (name);
		Animation animation = go.AddComponent<Animation> ();
		for (int i = 0; i < clips.Length; i += 2)
			animation.AddClip ((string)clips[i], Convert.ToSingle (clips[i + 1]));
		return go;
	}

	static GUISkin Skin ()
	{
		return new GUISkin { customStyles = Enumerable.Range (0, 15).Select (i => new GUIStyle ()).ToArray () };
	}

	// Fills each unset texture, clip and object field with a placeholder named after the field, as the scene's data would.
	static void Fill (MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
			if (field.GetValue (script) == null)
			{
				if (field.FieldType == typeof(Texture))
					field.SetValue (script, new Texture2D (64, 64) { name = field.Name });
				else if (field.FieldType == typeof(AudioClip))
					field.SetValue (script, new AudioClip (field.Name, 1));
				else if (field.FieldType == typeof(GameObject))
					field.SetValue (script, new GameObject (field.Name));
			}
	}
}
