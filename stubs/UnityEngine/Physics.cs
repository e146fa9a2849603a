// Stand-in for the Unity engine's physics, kept plain: no gravity and no integration. Bodies hold
// what they are given, colliders span their object's scale around its position, Host sends the
// 2D contact messages, and Physics2D.Raycast casts against the bounds of 2D colliders.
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

		// Flat, as a 2D collider's bounds have no depth.
		public Bounds bounds { get { return new Bounds(transform.position, new Vector3(transform.localScale.x, transform.localScale.y, 0)); } }
	}

	public class PolygonCollider2D : Collider2D { }

	public class Collision2D { }

	public struct RaycastHit2D
	{
		public Vector2 point;
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		// The nearest hit, within distance, on an enabled 2D collider in one of the mask's layers.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			var hitInfo = default(RaycastHit2D);
			Vector3 from = origin, dir = ((Vector3)direction).normalized;
			float nearest = distance;
			foreach (var collider in Host.Live<Collider2D>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				var bounds = collider.bounds;
				float enter = 0, exit = nearest;
				for (int i = 0; i < 2 && enter <= exit; i++)
				{
					float lo = bounds.min[i] - from[i], hi = bounds.max[i] - from[i];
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
					hitInfo.collider = collider;
					hitInfo.point = from + dir * enter;
				}
			}
			return hitInfo;
		}
	}
}
