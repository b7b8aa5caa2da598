// Stand-in for the Unity engine, not Unity's code: colliders, rigidbodies, the camera and the ray that finds what it points at.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		// Not Unity's on every collider: the stand-in tests a sphere of this radius around the transform's position.
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider { }

	public class CharacterController : Collider { }

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14 }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		public void AddForce (Vector3 force) { }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				GameObject go = Host.objects.Find (o => o.tag == "MainCamera" && o.activeInHierarchy);
				return go == null ? null : go.camera;
			}
		}

		// Every viewport point gives the ray from the camera along its forward.
		public Ray ViewportPointToRay (Vector3 position) { return new Ray (transform.position, transform.rotation * Vector3.forward); }
	}

	public struct LayerMask
	{
		public static int NameToLayer (string layerName) { return layerName == "Default" ? 0 : layerName == "Ignore Raycast" ? 2 : -1; }
	}

	public static class Physics
	{
		// The nearest enabled collider of an active object off the Ignore Raycast layer that the ray enters.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.PositiveInfinity;
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy && go.layer != 2)
					foreach (Component component in go.components)
					{
						Collider collider = component as Collider;
						if (collider == null || !collider.enabled)
							continue;
						Vector3 toCentre = go.transform.position - ray.origin;
						float along = Vector3.Dot (toCentre, ray.direction);
						float r2 = collider.radius * collider.radius, miss2 = toCentre.sqrMagnitude - along * along;
						float distance = along - (float)Math.Sqrt (r2 - miss2);
						if (toCentre.sqrMagnitude > r2 && along > 0 && miss2 <= r2 && distance < nearest)
						{
							nearest = distance;
							hitInfo.collider = collider;
							hitInfo.point = ray.origin + ray.direction * distance;
						}
					}
			return hitInfo.collider != null;
		}
	}
}
