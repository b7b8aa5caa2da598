// Stand-in for Unity's standard mobile and character assets, not their code: only what the scripts in src/ use.
using UnityEngine;

// The on-screen joystick: isPlayerMoveActive is true while a finger is down on the left half of the screen, where the joystick sits.
public class Joystick : MonoBehaviour
{
	public static bool isPlayerMoveActive = false;

	public void Update ()
	{
		isPlayerMoveActive = false;
		for (int i = 0; i < Input.touchCount; i++)
			if (Input.GetTouch (i).position.x < Screen.width / 2)
				isPlayerMoveActive = true;
	}
}

// The editor's movement controller: isPlayerMoveActive is true while a movement axis is not 0.
public class FPSInputController : MonoBehaviour
{
	public static bool isPlayerMoveActive = false;

	public void Update ()
	{
		isPlayerMoveActive = Input.GetAxis ("Horizontal") != 0 || Input.GetAxis ("Vertical") != 0;
	}
}

// The first-person controller of the mobile assets; PlayerFire only holds it.
public class FirstPersonControl : MonoBehaviour { }
