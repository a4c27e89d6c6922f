// Stand-in for the Unity engine's physics (UnityEngine is not served by any registry), kept plain:
// colliders are axis-aligned boxes around their object's position, a rigidbody is a point that
// forces, gravity and drag move each fixed step, stopping at the first solid box it reaches.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		internal virtual Vector3 min => transform.position;

		internal virtual Vector3 max => transform.position;

		/// <summary>Where a segment from origin along the unit direction enters the box, within maxDistance; an
		/// origin inside the box is no entry, an origin on its face moving inward enters at 0.</summary>
		internal bool Enter(Vector3 origin, Vector3 direction, float maxDistance, out float distance, out int axis)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			distance = 0f;
			axis = -1;
			for (int i = 0; i < 3; i++)
			{
				if (direction[i] == 0f)
				{
					if (origin[i] < min[i] || origin[i] > max[i])
					{
						return false;
					}
					continue;
				}
				float a = (min[i] - origin[i]) / direction[i], b = (max[i] - origin[i]) / direction[i];
				if (a > b)
				{
					(a, b) = (b, a);
				}
				if (a > near)
				{
					near = a;
					axis = i;
				}
				far = b < far ? b : far;
			}
			distance = near;
			return axis >= 0 && near >= 0f && near <= far && near <= maxDistance;
		}

		internal bool Contains(Vector3 p) => p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal override Vector3 min => transform.position - size / 2f;

		internal override Vector3 max => transform.position + size / 2f;
	}

	public class Collision
	{
	}

	public struct RaycastHit
	{
		public float distance;

		public Collider collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest solid box along the ray within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			Vector3 d = direction.normalized;
			foreach (Collider c in Engine.ActiveComponents().OfType<Collider>())
			{
				if (!c.isTrigger && c.Enter(origin, d, maxDistance, out float t, out _) && t < hitInfo.distance)
				{
					hitInfo = new RaycastHit { distance = t, collider = c };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public float mass = 1f;

		public float drag;

		public float angularDrag = 0.05f;

		public bool freezeRotation;

		Vector3 force;

		Collider touching;

		readonly System.Collections.Generic.HashSet<Collider> inside = new System.Collections.Generic.HashSet<Collider>();

		public Quaternion rotation => transform.rotation;

		public void AddRelativeForce(Vector3 relativeForce) => force += transform.rotation * relativeForce;

		public void MoveRotation(Quaternion rot) => transform.rotation = rot;

		/// <summary>One fixed step: forces and gravity into velocity, drag, then the move. Reaching a solid box stops the
		/// body on its face and calls OnCollisionEnter once; entering a trigger box calls OnTriggerEnter on both objects.</summary>
		internal void Simulate(float dt)
		{
			velocity += (force / mass + Physics.gravity) * dt;
			velocity *= Mathf.Clamp01(1f - drag * dt);
			force = Vector3.zero;
			Vector3 from = transform.position;
			Vector3 step = velocity * dt;
			float length = step.magnitude;
			Vector3 dir = length > 0f ? step / length : Vector3.zero;
			Collider hit = null;
			float nearest = float.PositiveInfinity;
			int hitAxis = 0;
			Collider[] colliders = Engine.ActiveComponents().OfType<Collider>().Where(c => c.gameObject != gameObject).ToArray();
			foreach (Collider c in colliders.Where(c => !c.isTrigger))
			{
				if (length > 0f && c.Enter(from, dir, length, out float t, out int axis) && t < nearest)
				{
					(hit, nearest, hitAxis) = (c, t, axis);
				}
			}
			Vector3 to = from + (hit ? dir * nearest : step);
			if (hit)
			{
				to[hitAxis] = dir[hitAxis] < 0f ? hit.max[hitAxis] : hit.min[hitAxis];
				velocity = Vector3.zero;
			}
			transform.position = to;
			foreach (Collider c in colliders.Where(c => c.isTrigger))
			{
				bool crossed = c.Contains(to) || (length > 0f && c.Enter(from, dir, length, out _, out _));
				if (crossed && inside.Add(c))
				{
					Engine.Send(gameObject, "OnTriggerEnter", c);
					Engine.Send(c.gameObject, "OnTriggerEnter", GetComponent<Collider>());
				}
				else if (!crossed)
				{
					inside.Remove(c);
				}
			}
			if (hit && hit != touching)
			{
				touching = hit;
				Engine.Send(gameObject, "OnCollisionEnter", new Collision());
			}
			touching = hit;
		}
	}
}
