// Stand-in for the Unity engine's physics, kept plain: no gravity and no integration. Bodies hold
// what they are given, colliders span their object's scale around its position, Host sends the
// 2D contact messages, and Physics.Raycast casts against the bounds of 3D box colliders.
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public Vector2 position
		{
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;

		// Pushes the body away from the blast, less with distance, and not at all past the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			var away = transform.position - explosionPosition;
			if (away.magnitude > explosionRadius) return;
			velocity = velocity + away.normalized * (explosionForce * (1 - away.magnitude / explosionRadius) / mass);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class PolygonCollider2D : Collider2D { }

	public class Collision2D { }

	public class Collider : Component
	{
		public bool enabled = true;

		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}

	public class BoxCollider : Collider { }

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// The nearest hit, within maxDistance, on an enabled box collider in one of the mask's layers.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			var dir = direction.normalized;
			float nearest = maxDistance;
			bool hit = false;
			var boxes = Host.objects.Where(o => o.activeSelf && (layerMask & (1 << o.layer)) != 0).SelectMany(o => o.components).OfType<BoxCollider>();
			foreach (var box in boxes.Where(b => b.enabled))
			{
				var bounds = box.bounds;
				float enter = 0, exit = nearest;
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					float lo = bounds.min[i] - origin[i], hi = bounds.max[i] - origin[i];
					if (dir[i] == 0)
					{
						if (lo > 0 || hi < 0) enter = float.MaxValue;
						continue;
					}
					float a = lo / dir[i], b = hi / dir[i];
					enter = System.Math.Max(enter, System.Math.Min(a, b));
					exit = System.Math.Min(exit, System.Math.Max(a, b));
				}
				if (enter <= exit)
				{
					nearest = enter;
					hit = true;
					hitInfo.point = origin + dir * enter;
				}
			}
			return hit;
		}
	}
}
