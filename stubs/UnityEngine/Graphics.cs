// Stand-in for the engine's 2D pieces (UnityEngine): sprites, renderers, text, the camera, the
// screen and box colliders. Nothing is drawn; the host lists what would be.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		internal Color[] pixels;

		public int width { get; internal set; }

		public int height { get; internal set; }

		/// <summary>
		/// (0,0) is the bottom left; coordinates past an edge read the edge.
		/// </summary>
		public Color GetPixel(int x, int y)
		{
			x = System.Math.Clamp(x, 0, width - 1);
			y = System.Math.Clamp(y, 0, height - 1);
			return pixels[y * width + x];
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; internal set; }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite { get; set; }

		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class MeshRenderer : Behaviour
	{
	}

	public static class Screen
	{
		public static int width { get; private set; } = 640;

		public static int height { get; private set; } = 1136;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	/// <summary>
	/// An orthographic camera looking down the z axis.
	/// </summary>
	public class Camera : Behaviour
	{
		internal static readonly List<Camera> cameras = new List<Camera>();

		public float orthographicSize { get; set; } = 5;

		public static Camera main
		{
			get { return cameras.Find(c => c.enabled && c.gameObject.activeInHierarchy); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float unit = 2 * orthographicSize / Screen.height;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z + position.z);
		}
	}

	public class BoxCollider2D : Behaviour
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);

		public Vector2 offset { get; set; }

		/// <summary>
		/// Whether the point lies in the box, scaled by the object's world scale. A disabled
		/// collider, or one on an inactive object, holds no point.
		/// </summary>
		public bool OverlapPoint(Vector2 point)
		{
			if(!enabled || !gameObject.activeInHierarchy) return false;
			Vector3 s = transform.lossyScale;
			Vector3 p = transform.position;
			float cx = p.x + offset.x * s.x;
			float cy = p.y + offset.y * s.y;
			return System.Math.Abs(point.x - cx) <= System.Math.Abs(size.x * s.x) / 2
				&& System.Math.Abs(point.y - cy) <= System.Math.Abs(size.y * s.y) / 2;
		}
	}
}
