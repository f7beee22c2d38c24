// Stands in for the Unity engine: vectors, an orthographic camera's rays and raycasts against box
// colliders, as far as the game's scripts use them.
using System;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Ray {

		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {

		public Transform transform;
	}

	public static class Mathf {

		public const float Infinity = float.PositiveInfinity;
	}

	// An orthographic camera looking along +z over a screen of pixelWidth by pixelHeight pixels;
	// orthographicSize is half the height that it shows, in world units.
	public class Camera : Component {

		public static Camera main;

		public float orthographicSize = 5;

		public int pixelWidth = 800, pixelHeight = 600;

		// The ray starts at the world point under the pixel, at the camera's depth.
		public Ray ScreenPointToRay(Vector3 position) {
			float height = 2 * orthographicSize, width = height * pixelWidth / pixelHeight;
			Vector3 centre = transform.position;
			Vector3 origin = new Vector3(centre.x + (position.x / pixelWidth - 0.5f) * width, centre.y + (position.y / pixelHeight - 0.5f) * height, centre.z);
			return new Ray(origin, new Vector3(0, 0, 1));
		}
	}

	public static class Physics {

		// The nearest active object whose box collider the ray crosses within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject o in Engine.objects.Where(o => o.activeSelf)) {
				foreach (BoxCollider box in o.components.OfType<BoxCollider>()) {
					float distance = Enter(ray, o.transform.position, box.size);
					if (distance >= 0 && distance <= nearest) {
						nearest = distance;
						hitInfo.transform = o.transform;
					}
				}
			}
			return hitInfo.transform;
		}

		// How far along the ray it enters the box, or -1 when it misses it.
		static float Enter(Ray ray, Vector3 centre, Vector3 size) {
			float enter = 0, leave = float.PositiveInfinity;
			Slab(ray.origin.x, ray.direction.x, centre.x, size.x, ref enter, ref leave);
			Slab(ray.origin.y, ray.direction.y, centre.y, size.y, ref enter, ref leave);
			Slab(ray.origin.z, ray.direction.z, centre.z, size.z, ref enter, ref leave);
			return enter <= leave ? enter : -1;
		}

		// Narrows [enter, leave] to where the ray is between the box's two faces on one axis.
		static void Slab(float origin, float direction, float centre, float size, ref float enter, ref float leave) {
			float low = centre - size / 2, high = centre + size / 2;
			if (direction == 0) {
				if (origin < low || origin > high) {
					leave = -1;
				}
				return;
			}
			float first = (low - origin) / direction, second = (high - origin) / direction;
			enter = Math.Max(enter, Math.Min(first, second));
			leave = Math.Min(leave, Math.Max(first, second));
		}
	}
}
