// Stand-in for the Unity engine's physics, kept plain: box colliders, rays, contacts and wheels
// that hold their values. Nothing moves a body; a Rigidbody only keeps the velocity forces give it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		Vector3 min => transform.position - size / 2;
		Vector3 max => transform.position + size / 2;

		internal bool Overlaps(Collider other)
		{
			for (int i = 0; i < 3; i++)
				if (max[i] <= other.min[i] || other.max[i] <= min[i]) return false;
			return true;
		}

		/// <summary>Where a ray from outside the box enters it; a ray that starts inside misses.</summary>
		internal bool Hit(Vector3 origin, Vector3 direction, out float distance)
		{
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (direction[i] == 0)
				{
					if (origin[i] < min[i] || origin[i] > max[i]) near = far = -1;
					continue;
				}
				float a = (min[i] - origin[i]) / direction[i], b = (max[i] - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			distance = near;
			return near > 0 && near <= far;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass;
		public float mass = 1;

		public void AddForce(Vector3 force) => velocity += force / mass * Time.deltaTime;
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;

		public override string ToString() => "stiffness " + stiffness;
	}

	public class WheelCollider : Component
	{
		public Vector3 center;
		public float radius = 0.5f, suspensionDistance = 0.3f, rpm, motorTorque, steerAngle;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction / direction.magnitude;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
	}

	/// <summary>The camera looks straight along +z from the viewport point under the screen point.</summary>
	public class Camera : Component
	{
		public static Camera main = new Camera();

		public Ray ScreenPointToRay(Vector3 position) =>
			new Ray(new Vector3(position.x / Screen.width, position.y / Screen.height, 0), new Vector3(0, 0, 1));
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
			Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

		/// <summary>Finds the nearest box that the ray enters within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			direction /= direction.magnitude;
			var found = false;
			foreach (var collider in Engine.Active<Collider>())
			{
				if (!collider.Hit(origin, direction, out var distance) || distance > maxDistance) continue;
				maxDistance = distance;
				hitInfo = new RaycastHit { point = origin + direction * distance, transform = collider.transform };
				found = true;
			}
			return found;
		}

		/// <summary>A Rigidbody's box that starts to overlap another box sends OnCollisionEnter to both.</summary>
		internal static void Step()
		{
			var all = Engine.Active<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			foreach (var a in all.Where(c => c.rigidbody != null))
				foreach (var b in all.Where(b => b != a && b.Overlaps(a) && !now.Contains((b, a))))
					now.Add((a, b));
			foreach (var (a, b) in now.Where(p => !contacts.Contains(p)))
			{
				a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
				b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
			}
			contacts = now;
		}
	}
}
