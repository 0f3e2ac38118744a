// Plain stand-in for the Unity engine (namespace UnityEngine), written for this project from what
// its scripts call: a rigidbody's velocity moves its object each physics step, and rays hit box
// colliders (the object's position and scale, axis-aligned) on the layers of the mask.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class BoxCollider : Component
	{
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	public static class LayerMask
	{
		public static int NameToLayer(string layerName)
		{
			return layerName == "Default" ? 0 : layerName == "Track" ? 8 : -1;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			Vector3 d = direction.normalized;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
			{
				if ((layerMask & (1 << box.gameObject.layer)) == 0)
					continue;
				Vector3 c = box.transform.position;
				Vector3 half = box.transform.localScale * 0.5f;
				float near = 0, far = maxDistance;
				if (Slab(origin.x, d.x, c.x - half.x, c.x + half.x, ref near, ref far)
					&& Slab(origin.y, d.y, c.y - half.y, c.y + half.y, ref near, ref far)
					&& Slab(origin.z, d.z, c.z - half.z, c.z + half.z, ref near, ref far)
					&& (!found || near < hitInfo.distance))
				{
					found = true;
					hitInfo.distance = near;
					hitInfo.point = origin + d * near;
				}
			}
			return found;
		}

		static bool Slab(float origin, float dir, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(dir) < 1e-6f)
				return origin >= min && origin <= max;
			float t1 = (min - origin) / dir, t2 = (max - origin) / dir;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
