// Stand-in for the Unity engine (UnityEngine): bodies, colliders and rays. Bodies move by their
// velocity each fixed step; contacts are not simulated but brought about by the host (World.Contact).
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		/// <summary>
		/// Velocity changes at once here, unlike Unity, which applies added forces in its next
		/// physics step.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode) {
			case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
			case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
			case ForceMode.Impulse: velocity += force / mass; break;
			default: velocity += force; break;
			}
		}
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddRelativeTorque(Vector3 torque) { AddRelativeTorque(torque, ForceMode.Force); }
		/// <summary>
		/// Torque is divided by mass rather than by the inertia tensor as in Unity, and
		/// Acceleration acts as Force, though Unity ignores mass for it.
		/// </summary>
		public void AddRelativeTorque(Vector3 torque, ForceMode mode)
		{
			Vector3 t = transform.TransformDirection(torque);
			angularVelocity += mode == ForceMode.Impulse ? t / mass : (mode == ForceMode.VelocityChange ? t : t * (Time.fixedDeltaTime / mass));
		}
		public void AddRelativeTorque(float x, float y, float z) { AddRelativeTorque(new Vector3(x, y, z)); }

		/// <summary>
		/// No gravity is applied, and angular velocity and rotation constraints go unused, unlike
		/// Unity.
		/// </summary>
		internal void Move(float dt)
		{
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			transform.position = transform.position + velocity * dt;
			if (drag > 0)
				velocity = velocity * Math.Max(0, 1 - drag * dt);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		// A box about the object's position, in its scale; BoxCollider's center and size.
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The box ignores rotation and collider type, so a sphere is tested as this box, unlike
		/// Unity.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position + center, Vector3.Scale(transform.lossyScale, size)); } }
	}

	public class BoxCollider : Collider
	{
	}

	public class SphereCollider : Collider
	{
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Passes through everything and always reports no collision, unlike Unity.
		/// </summary>
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position = transform.position + motion;
			return CollisionFlags.None;
		}
	}

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;

		internal Collision(GameObject self, GameObject other)
		{
			gameObject = other;
			// The normal points from the other body to this one, along the axis where they lie furthest apart.
			Vector3 d = self.transform.position - other.transform.position;
			Vector3 n = Math.Abs(d.x) >= Math.Abs(d.z) ? new Vector3(Math.Sign(d.x), 0, 0) : new Vector3(0, 0, Math.Sign(d.z));
			ContactPoint cp = new ContactPoint();
			cp.normal = n;
			cp.point = (self.transform.position + other.transform.position) * 0.5f;
			contacts = new ContactPoint[] { cp };
		}

		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.GetComponent<Rigidbody>(); } }
	}

	public static class Physics
	{
		internal static void Simulate(GameObject[] scene, float dt)
		{
			foreach (GameObject g in scene) {
				if (g.destroyed || !g.activeInHierarchy)
					continue;
				Rigidbody r = g.GetComponent<Rigidbody>();
				if (r != null)
					r.Move(dt);
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity); }

		// Against the bounds of the enabled colliders of active objects; a ray that starts inside a
		// collider does not hit it.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Object o in World.FindAll(typeof(Collider))) {
				Collider c = (Collider)o;
				if (!c.enabled)
					continue;
				Bounds b = c.bounds;
				if (b.Contains(ray.origin))
					continue;
				float d;
				if (!b.IntersectRay(ray, out d) || d < 0 || d > maxDistance || d >= best)
					continue;
				best = d;
				hit.collider = c;
				hit.distance = d;
				hit.point = ray.GetPoint(d);
				Vector3 local = hit.point - b.center;
				Vector3 e = b.extents;
				float rx = e.x > 0 ? Math.Abs(local.x) / e.x : 0, ry = e.y > 0 ? Math.Abs(local.y) / e.y : 0, rz = e.z > 0 ? Math.Abs(local.z) / e.z : 0;
				hit.normal = rx >= ry && rx >= rz ? new Vector3(Math.Sign(local.x), 0, 0) : (ry >= rz ? new Vector3(0, Math.Sign(local.y), 0) : new Vector3(0, 0, Math.Sign(local.z)));
			}
			return hit.collider != null;
		}
	}
}
