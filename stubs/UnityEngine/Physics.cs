// Stand-in for the Unity engine (not Unity's code): plain physics with no collision detection and no gravity.
// Bodies move by their velocity and turn by their angular velocity each frame; the host raises collision and trigger messages itself.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, VelocityChange }

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool useGravity = true;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += mode == ForceMode.Force ? force / mass * Time.deltaTime : force;
		}

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }

		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }

		public void AddRelativeTorque(float x, float y, float z)
		{
			// Torque is divided by mass, not by an inertia tensor as in Unity, so shape does not
			// change the turn rate.
			angularVelocity += transform.rotation * new Vector3(x, y, z) / mass * Time.deltaTime;
		}
	}

	public class Collider : Behaviour
	{
	}

	public class CharacterController : Collider
	{
		public bool isGrounded;

		/// <summary>
		/// Moves by the full motion with no collision check and never updates isGrounded, unlike
		/// Unity.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public float breakForce = float.PositiveInfinity;
	}

	public class FixedJoint : Joint
	{
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collision(GameObject other, Vector3 point = default(Vector3))
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}

		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
		public ContactPoint[] contacts { get; private set; }
	}

	public class ControllerColliderHit
	{
		public ControllerColliderHit(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }
	}

	public static class Physics
	{
		internal static List<KeyValuePair<Collider, Collider>> ignored = new List<KeyValuePair<Collider, Collider>>();

		public static void IgnoreCollision(Collider a, Collider b) { ignored.Add(new KeyValuePair<Collider, Collider>(a, b)); }

		public static bool GetIgnoreCollision(Collider a, Collider b)
		{
			return ignored.Contains(new KeyValuePair<Collider, Collider>(a, b)) || ignored.Contains(new KeyValuePair<Collider, Collider>(b, a));
		}
	}
}
