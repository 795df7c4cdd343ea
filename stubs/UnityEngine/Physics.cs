// Engine stand-in: plain physics with no collision detection. Bodies move by velocity and gravity;
// the host delivers contacts as OnTriggerEnter/Stay/Exit and OnCollisionEnter messages.
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		internal static void Simulate(float dt)
		{
			foreach (Rigidbody body in Engine.scene.Where(go => go.InScene && go.activeInHierarchy).Select(go => go.rigidbody).Where(b => b).ToList())
			{
				if (body.isKinematic) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				body.transform.position += body.velocity * dt;
				body.sleeping = body.velocity.sqrMagnitude < 1e-4f && body.angularVelocity.sqrMagnitude < 1e-4f;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>The body this collider belongs to: on its object or a parent's.</summary>
		public Rigidbody rigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) if (t.gameObject.rigidbody) return t.gameObject.rigidbody; return null; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic, useGravity = true;
		internal bool sleeping;

		/// <summary>Pushes a body of mass 1 for one physics step of 0.02 s.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += force * 0.02f;
			sleeping = false;
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public bool IsSleeping() { return sleeping; }
		public void WakeUp() { sleeping = false; }
	}

	/// <summary>A capsule that moves only through Move and stands on the floor at y = 0.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded;
		public Vector3 velocity;

		public void Move(Vector3 motion)
		{
			Vector3 from = transform.position, to = from + motion;
			isGrounded = to.y <= 0;
			if (isGrounded) to.y = 0;
			transform.position = to;
			velocity = Time.deltaTime > 0 ? (to - from) / Time.deltaTime : Vector3.zero;
		}
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Collision(Collider collider, Vector3 relativeVelocity) { this.collider = collider; this.relativeVelocity = relativeVelocity; }
	}
}
