// Stand-in for Unity's cameras, colliders, physics queries and renderers (Camera, Collider,
// Collider2D, Physics, Physics2D, Renderer, SpriteRenderer, Sprite). Cameras are orthographic,
// colliders are boxes at their object's position, rays run along +z.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		float aspectValue;

		/// <summary>
		/// Always true in this stub; in Unity the value follows the camera's projection setting.
		/// </summary>
		public bool isOrthoGraphic { get { return true; } }

		// Screen.width / Screen.height unless set.
		public float aspect {
			get { return aspectValue > 0f ? aspectValue : (float)Screen.width / Screen.height; }
			set { aspectValue = value; }
		}

		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2f * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (2f * orthographicSize * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / (2f * orthographicSize) + 0.5f) * Screen.height, p.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p)
		{
			return new Ray (ScreenToWorldPoint (new Vector3 (p.x, p.y, 0f)), Vector3.forward);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The ray's direction is ignored here: a hit needs only the origin's x and y inside the
		/// box, the box not wholly behind the origin and its near face within maxDistance. Unity
		/// traces the ray along its direction.
		/// </summary>
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			Vector3 c = transform.position;
			float distance = c.z - size.z / 2f - ray.origin.z;
			if (!enabled || !gameObject.activeInHierarchy || !gameObject.inScene || distance > maxDistance || c.z + size.z / 2f < ray.origin.z)
				return false;
			if (System.Math.Abs (ray.origin.x - c.x) > size.x / 2f || System.Math.Abs (ray.origin.y - c.y) > size.y / 2f)
				return false;
			hitInfo.collider = this;
			return true;
		}
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
		public Vector2 size = new Vector2 (1f, 1f);

		public bool OverlapPoint (Vector2 point)
		{
			Vector3 c = transform.position;
			return enabled && gameObject.activeInHierarchy && gameObject.inScene && System.Math.Abs (point.x - c.x) <= size.x / 2f && System.Math.Abs (point.y - c.y) <= size.y / 2f;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray)
		{
			RaycastHit hit;
			foreach (GameObject go in Engine.objects.ToArray ())
				foreach (Component c in go.components)
					if (c is Collider && ((Collider)c).Raycast (ray, out hit, Mathf.Infinity))
						return true;
			return false;
		}
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint (Vector2 point)
		{
			foreach (GameObject go in Engine.objects.ToArray ())
				foreach (Component c in go.components)
					if (c is Collider2D && ((Collider2D)c).OverlapPoint (point))
						return (Collider2D)c;
			return null;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;

		// Centred on the object, as large as its scale.
		public Bounds bounds { get { return new Bounds (transform.position, transform.localScale); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}
}
