using UnityEngine;

// The radar of the HUD; PlayerFire only holds it.
public class RadarSystem : MonoBehaviour
{
}
