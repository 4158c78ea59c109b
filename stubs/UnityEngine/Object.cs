// Stand-in for the engine's object model (UnityEngine): objects, game objects, components and
// transforms, with only the members that the game's scripts and the host call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// Only prefabs from Resources are instantiated: the host's builder makes a fresh copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Anything but a registered prefab throws on this cast; the engine clones any object.
			GameObject copy = ((Prefab)original).build();
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Takes effect at once, children included; the engine destroys at the end of the
			// frame.
			if(obj is GameObject go)
			{
				go.Kill();
			}else
			{
				obj.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		// A destroyed object compares equal to null, as the engine's objects do.
		public static bool operator ==(Object a, Object b)
		{
			if(ReferenceEquals(b, null)) return ReferenceEquals(a, null) || a.destroyed;
			if(ReferenceEquals(a, null)) return b.destroyed;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o && this == o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	internal sealed class Prefab : Object
	{
		internal System.Func<GameObject> build;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Player.objects.Add(this);
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// The first component of type T, a subclass counting.
		/// </summary>
		public T GetComponent<T>()
		{
			foreach(Component c in components)
			{
				if(c is T t) return t;
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Adds the component; a behaviour's Awake runs before this returns.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if(c is Camera cam)
			{
				Camera.cameras.Add(cam);
			}
			if(c is MonoBehaviour b)
			{
				Player.behaviours.Add(b);
				// Awake runs here even on an inactive object; the engine waits until the object is
				// active.
				Player.Send(b, "Awake");
			}
			return c;
		}

		internal void Kill()
		{
			destroyed = true;
			foreach(Component c in components)
			{
				c.destroyed = true;
			}
			foreach(Transform child in transform.children.ToArray())
			{
				child.gameObject.Kill();
			}
			if(transform.parent != null)
			{
				transform.parent.children.Remove(transform);
			}
			Player.objects.Remove(this);
			Player.behaviours.RemoveAll(b => b.gameObject == this);
			Camera.cameras.RemoveAll(c => c.gameObject == this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Position and scale, each relative to the parent; rotation is kept but moves nothing.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public Vector3 localPosition { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Quaternion rotation { get; set; } = Quaternion.identity;

		internal Vector3 lossyScale
		{
			get
			{
				if(parent == null) return localScale;
				Vector3 p = parent.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if(parent == null) return localPosition;
				Vector3 p = parent.position;
				Vector3 s = parent.lossyScale;
				return new Vector3(p.x + s.x * localPosition.x, p.y + s.y * localPosition.y, p.z + s.z * localPosition.z);
			}
			set
			{
				if(parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 p = parent.position;
				Vector3 s = parent.lossyScale;
				localPosition = new Vector3((value.x - p.x) / s.x, (value.y - p.y) / s.y, (value.z - p.z) / s.z);
			}
		}

		public void SetParent(Transform newParent, bool worldPositionStays)
		{
			Vector3 world = position;
			if(parent != null) parent.children.Remove(this);
			parent = newParent;
			if(parent != null) parent.children.Add(this);
			if(worldPositionStays) position = world;
		}
	}
}
