using UnityEngine;

// The sniper enemies' script; while enemiesStop is set, PlayerFire hides the joystick and the gameplay HUD.
public class SniperEnemyAI : MonoBehaviour
{
	public static bool enemiesStop = false;
}
