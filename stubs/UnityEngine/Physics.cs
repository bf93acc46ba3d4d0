// Stand-in for the Unity engine's physics: axis-aligned box colliders, rays, rigidbodies that
// move by their velocity, and collision enter and exit messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; !ReferenceEquals(t, null); t = t.parent)
				{
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body != null)
					{
						return body;
					}
				}
				return null;
			}
		}

		internal virtual void Bounds(out Vector3 min, out Vector3 max)
		{
			min = max = transform.position;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.localScale;
			// The box stays axis-aligned in world space because the transform's rotation is
			// ignored, while Unity's box collider turns with its object.
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			Vector3 c = transform.position + center;
			min = c - half;
			max = c + half;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public float drag;
		public bool isKinematic;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public static class Physics
	{
		internal static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		static List<Collider> Colliders()
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in EngineHost.objects)
			{
				if (go.activeInHierarchy)
				{
					found.AddRange(go.GetComponents<Collider>());
				}
			}
			return found;
		}

		// The nearest collider along the ray; a collider that the ray starts inside is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = maxDistance;
			foreach (Collider collider in Colliders())
			{
				Vector3 min, max;
				collider.Bounds(out min, out max);
				float near = float.NegativeInfinity, far = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
					float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
					float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					if (Math.Abs(v) < 1e-9f)
					{
						if (o < lo || o > hi)
						{
							far = -1;
						}
						continue;
					}
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near > 0 && near <= best)
				{
					best = near;
					hitInfo.collider = collider;
					hitInfo.distance = near;
					hitInfo.point = origin + d * near;
				}
			}
			return hitInfo.collider != null;
		}

		internal static bool Step()
		{
			foreach (GameObject go in EngineHost.objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && !body.isKinematic && go.activeInHierarchy)
				{
					// Only velocity and drag move a body here, with no gravity, which Unity
					// applies to a non-kinematic body by default.
					go.transform.position += body.velocity * Time.deltaTime;
					body.velocity = body.velocity * Math.Max(0, 1 - body.drag * Time.deltaTime);
				}
			}
			List<Collider> colliders = Colliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				Rigidbody a = colliders[i].attachedRigidbody;
				Vector3 aMin, aMax;
				colliders[i].Bounds(out aMin, out aMax);
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Rigidbody b = colliders[j].attachedRigidbody;
					Vector3 bMin, bMax;
					colliders[j].Bounds(out bMin, out bMax);
					if ((a == null && b == null) || a == b || aMin.x > bMax.x || bMin.x > aMax.x || aMin.y > bMax.y || bMin.y > aMax.y || aMin.z > bMax.z || bMin.z > aMax.z)
					{
						continue;
					}
					Tuple<Collider, Collider> pair = Tuple.Create(colliders[i], colliders[j]);
					now.Add(pair);
					// Overlap only raises messages: unlike Unity, no contact is resolved, so
					// bodies pass through each other.
					if (!touching.Contains(pair))
					{
						Vector3 low = new Vector3(Math.Max(aMin.x, bMin.x), Math.Max(aMin.y, bMin.y), Math.Max(aMin.z, bMin.z));
						Vector3 high = new Vector3(Math.Min(aMax.x, bMax.x), Math.Min(aMax.y, bMax.y), Math.Min(aMax.z, bMax.z));
						Vector3 point = (low + high) / 2;
						Notify("OnCollisionEnter", colliders[i], colliders[j], point);
						Notify("OnCollisionEnter", colliders[j], colliders[i], point);
					}
				}
			}
			foreach (Tuple<Collider, Collider> pair in touching)
			{
				if (!now.Contains(pair))
				{
					Notify("OnCollisionExit", pair.Item1, pair.Item2, Vector3.zero);
					Notify("OnCollisionExit", pair.Item2, pair.Item1, Vector3.zero);
				}
			}
			touching = now;
			return EngineHost.pending == null;
		}

		static void Notify(string message, Collider self, Collider other, Vector3 point)
		{
			if (self.destroyed)
			{
				return;
			}
			Collision collision = new Collision { gameObject = other.gameObject, contacts = new[] { new ContactPoint { point = point } } };
			List<GameObject> receivers = new List<GameObject> { self.gameObject };
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject)
			{
				receivers.Add(body.gameObject);
			}
			foreach (GameObject receiver in receivers)
			{
				foreach (MonoBehaviour behaviour in receiver.GetComponents<MonoBehaviour>())
				{
					if (behaviour.Live)
					{
						EngineHost.Send(behaviour, message, collision);
					}
				}
			}
		}
	}
}
