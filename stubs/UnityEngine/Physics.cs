// Stand-in of the Unity engine: colliders are spheres, the ground is the plane y = 0, and a rigidbody
// only sums the forces it is given into its velocities. Engine.cs runs the trigger and collision tests.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 center;
		public float radius = 0.5f;
		public bool isTrigger;

		internal Vector3 worldCenter { get { return transform.position + center; } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public enum CollisionDetectionMode { Discrete, Continuous }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;
		public Vector3 velocity, angularVelocity;
		Vector3 force, torque;

		public void AddForce(Vector3 force) { this.force = this.force + force; }

		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			AddForce(force);
			torque = torque + Vector3.Cross(position - transform.position, force);
		}

		// One physics step: the forces of the step change the velocities, which move the body.
		internal void Step(float dt)
		{
			velocity = velocity + force * (dt / mass);
			angularVelocity = angularVelocity + torque * (dt / mass);
			force = torque = new Vector3();
			transform.position = transform.position + velocity * dt;
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Component
	{
		public float radius = 0.4f;
		public float suspensionDistance = 0.3f;

		// The wheel touches the ground when the plane y = 0 lies within its radius and suspension.
		public bool GetGroundHit(out WheelHit hit)
		{
			Vector3 p = transform.position;
			hit = new WheelHit { point = new Vector3(p.x, 0, p.z) };
			return p.y >= 0 && p.y <= radius + suspensionDistance;
		}
	}

	public static class Physics
	{
		// The nearest active collider that the ray meets.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 l = c.worldCenter - ray.origin;
				float tca = Vector3.Dot(l, ray.direction);
				float d2 = Vector3.Dot(l, l) - tca * tca;
				if (d2 > c.radius * c.radius) continue;
				float thc = (float)Math.Sqrt(c.radius * c.radius - d2);
				float t = tca - thc >= 0 ? tca - thc : tca + thc;
				if (t < 0 || t >= hit.distance) continue;
				hit = new RaycastHit { collider = c, distance = t };
			}
			return hit.collider != null;
		}
	}
}
