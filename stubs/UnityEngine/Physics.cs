// Stand-in for Unity's physics, a plain one: no gravity and no contact response. Bodies move by
// their velocity each fixed step; colliders are boxes from their object's position and scale;
// raycasts, and trigger and collision calls when two boxes begin or end overlapping.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float drag;
		internal float angularDrag = 0.05f;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		float fMaxAngularVelocity = 7f;

		public float maxAngularVelocity
		{
			set { fMaxAngularVelocity = value; Cap(); }
		}

		public Vector3 position { get { return transform.position; } internal set { transform.position = value; } }

		void Cap()
		{
			if (angularVelocity.magnitude > fMaxAngularVelocity) angularVelocity = angularVelocity.normalized * fMaxAngularVelocity;
		}

		public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			Vector3 v3Torque = new Vector3(x, y, z);
			// Torque is added to the angular velocity as given, with no inertia tensor. Unity
			// scales torque by the body's inertia, so the same call spins a body at a different
			// rate here.
			angularVelocity += mode == ForceMode.Impulse ? v3Torque : v3Torque * Time.fixedDeltaTime;
			Cap();
		}

		/// <summary>Pushes the body away from the point, weaker with distance; nothing past the radius.</summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			Vector3 v3Away = position - explosionPosition;
			if (isKinematic || v3Away.magnitude > explosionRadius) return;
			// This stub reads no mass. In Unity the default Force mode divides by the body's mass.
			velocity += v3Away.normalized * explosionForce * (1f - v3Away.magnitude / explosionRadius) * Time.fixedDeltaTime;
		}

		internal void Move(float dt)
		{
			velocity = velocity * Math.Max(0f, 1f - drag * dt);
			angularVelocity = angularVelocity * Math.Max(0f, 1f - angularDrag * dt);
			Cap();
			position += velocity * dt;
		}
	}

	public struct Bounds
	{
		internal Vector3 center;
		public Vector3 extents;

		internal Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size / 2f; }

		internal Vector3 min { get { return center - extents; } }
		internal Vector3 max { get { return center + extents; } }

		internal bool Contains(Vector3 p)
		{
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
		}

		internal bool Intersects(Bounds b)
		{
			return min.x < b.max.x && max.x > b.min.x && min.y < b.max.y && max.y > b.min.y && min.z < b.max.z && max.z > b.min.z;
		}
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;

		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}

		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.GetComponent<Rigidbody>();
					if (rb) return rb;
				}
				return null;
			}
		}
	}

	public class BoxCollider : Collider { }

	public class ConfigurableJoint : Component { }

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Collider collider;
		internal float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			// Only these two names have a layer here, and their numbers are fixed. Unity reads
			// layer names from the project's settings, so a name Unity knows still gives -1 here.
			switch (layerName)
			{
				case "Motorcycle": return 8;
				case "Ragdoll": return 9;
				default: return -1;
			}
		}
	}

	public static class Physics
	{
		static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static void Clear()
		{
			ignoredLayers.Clear();
			touching.Clear();
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			if (ignore) { ignoredLayers.Add((layer1, layer2)); ignoredLayers.Add((layer2, layer1)); }
			else { ignoredLayers.Remove((layer1, layer2)); ignoredLayers.Remove((layer2, layer1)); }
		}

		static Collider[] Live()
		{
			return Engine.scene.Where(go => go.bLive).SelectMany(go => go.components.OfType<Collider>())
				.Where(c => c.enabled && !c.bDestroyed).ToArray();
		}

		/// <summary>The nearest box on the ray within the distance, leaving out a box the ray starts in.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (Collider c in Live())
			{
				Bounds b = c.bounds;
				if (b.Contains(origin)) continue;
				float tMin = 0f, tMax = maxDistance;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
				float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
				for (int i = 0; i < 3 && tMin <= tMax; i++)
				{
					if (Math.Abs(dir[i]) < 1e-6f)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) tMin = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					tMin = Math.Max(tMin, Math.Min(t1, t2));
					tMax = Math.Min(tMax, Math.Max(t1, t2));
				}
				if (tMin <= tMax && tMin < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = tMin };
			}
			return hitInfo.collider != null;
		}

		/// <summary>One fixed step: bodies move, then overlaps that begin or end are reported.</summary>
		internal static void Step()
		{
			foreach (Rigidbody rb in Engine.scene.Where(go => go.bLive).SelectMany(go => go.components.OfType<Rigidbody>()).ToArray())
				if (!rb.isKinematic && !rb.bDestroyed) rb.Move(Time.fixedDeltaTime);
			Collider[] colliders = Live();
			Rigidbody[] bodies = colliders.Select(c => c.attachedRigidbody).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
			{
				if (bodies[i] == null) continue;
				for (int j = 0; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (i == j || (bodies[j] != null && (j < i || bodies[j] == bodies[i]))) continue;
					if (ignoredLayers.Contains((a.gameObject.layer, b.gameObject.layer)) || !a.bounds.Intersects(b.bounds)) continue;
					if (!a.isTrigger && !b.isTrigger && bodies[i].isKinematic && (bodies[j] == null || bodies[j].isKinematic)) continue;
					(Collider, Collider) pair = a.iId < b.iId ? (a, b) : (b, a);
					now.Add(pair);
					if (!touching.Contains(pair)) entered.Add(pair);
				}
			}
			HashSet<(Collider, Collider)> left = touching;
			left.ExceptWith(now);
			touching = now;
			foreach ((Collider a, Collider b) in entered)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Send(a, "OnTriggerEnter", b);
					Send(b, "OnTriggerEnter", a);
				}
				else
				{
					Vector3 v3Point = (a.bounds.center + b.bounds.center) / 2f;
					Send(a, "OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { point = v3Point } } });
					Send(b, "OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { point = v3Point } } });
				}
			}
			foreach ((Collider a, Collider b) in left)
			{
				// Only pairs involving a trigger get an exit call. Unity also sends
				// OnCollisionExit when two solid colliders part, which this stub never does.
				if (!(a.isTrigger || b.isTrigger)) continue;
				Send(a, "OnTriggerExit", b);
				Send(b, "OnTriggerExit", a);
			}
		}

		static void Send(Collider to, string method, object arg)
		{
			if (!to.gameObject.bLive) return;
			foreach (Component c in to.gameObject.components.OfType<MonoBehaviour>().ToArray())
				Engine.Call(c, method, arg, true);
		}
	}
}
