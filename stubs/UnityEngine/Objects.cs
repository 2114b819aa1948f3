// Stand-in for the Unity engine's objects and components: only what the scripts in src/ call.
// No physics and no rendering.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame, as in Unity.
		public static void Destroy (Object obj)
		{
			Host.destroyed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform;
		internal bool started;
		List<Component> components = new List<Component>();

		// A new object joins the current scene, as in Unity.
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public bool CompareTag (string tag)
		{
			return this.tag == tag;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method of that name on each script of this object, private ones too.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale;
	}

	public enum RigidbodyConstraints
	{
		None,
		FreezeAll
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			if (constraints != RigidbodyConstraints.FreezeAll)
			{
				velocity += force;
			}
		}
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Material : Object
	{
		Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();

		public void SetTextureScale (string propertyName, Vector2 scale)
		{
			textureScales[propertyName] = scale;
		}
	}

	public class Texture : Object
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;

		// The rectangle is centred at the viewport position and sized by localScale, both times
		// the screen size, so a shrunk scale shows in what a touch hits.
		public bool HitTest (Vector2 screenPosition)
		{
			float width = transform.localScale.x * Screen.width;
			float height = transform.localScale.y * Screen.height;
			float left = transform.position.x * Screen.width - width / 2;
			float bottom = transform.position.y * Screen.height - height / 2;
			return screenPosition.x >= left && screenPosition.x < left + width
				&& screenPosition.y >= bottom && screenPosition.y < bottom + height;
		}
	}
}
