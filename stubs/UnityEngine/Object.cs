// Stand-in for Unity's object model (not the real engine): objects of the loaded level, their scripts,
// Find, SendMessage, Instantiate and Destroy, as the scripts under src/ rely on them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.level.Add(copy);
			copy.Appear();
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			if (go.parent != null) go.parent.children.Remove(go);
			else Engine.level.Remove(go);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool self = true;
		internal GameObject parent;
		internal List<GameObject> children = new List<GameObject>();
		List<Component> components = new List<Component>();

		// A new object belongs to the loaded level; the host takes a template (prefab) out with Engine.level.Remove.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.level.Add(this);
		}

		// Unity 4: setting active shows or hides the object and all below it; found and updated only when it and its parents are.
		public bool active
		{
			get { return self && (parent == null || parent.active); }
			set { bool was = active; self = value; if (!was && active) Appear(); }
		}
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public string path { get { return parent == null ? name : parent.path + "/" + name; } }
		public IEnumerable<GameObject> Tree() { return new[] { this }.Concat(children.SelectMany(c => c.Tree())); }
		public IEnumerable<MonoBehaviour> scripts { get { return components.OfType<MonoBehaviour>(); } }

		// "selectionmenu/player" finds the child "player" of "selectionmenu"; only active objects are found.
		public static GameObject Find(string name)
		{
			return Engine.Everything().FirstOrDefault(g => g.active && ("/" + g.path).EndsWith("/" + name));
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour script in scripts.ToList())
				received |= script.Call(methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal GameObject Copy(GameObject parent)
		{
			GameObject copy = (GameObject)MemberwiseClone();
			copy.parent = parent;
			copy.components = components.Select(c => c.CopyTo(copy)).ToList();
			copy.children = children.Select(c => c.Copy(copy)).ToList();
			return copy;
		}

		// What Unity does when an object is made or shown: its clips marked to play automatically start.
		internal void Appear()
		{
			foreach (GameObject go in Tree().Where(g => g.active).ToList())
			{
				Animation a = go.animation;
				if (a != null && a.playAutomatically) a.Play(a.clip);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent
		{
			get { return gameObject.parent == null ? null : gameObject.parent.transform; }
			set { Engine.level.Remove(gameObject); value.gameObject.children.Add(gameObject); gameObject.parent = value.gameObject; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		bool started;

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(IEnumerator routine) { Engine.Step(routine); }
		public void StartCoroutine_Auto(IEnumerator routine) { Engine.Step(routine); }

		// Calls a method of this script by name, public or not; one that returns IEnumerator runs as a coroutine.
		internal bool Call(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			if (result is IEnumerator) StartCoroutine((IEnumerator)result);
			return true;
		}

		// Start once, before the first Update of an active object.
		internal void Begin()
		{
			if (started) return;
			started = true;
			Call("Start", null);
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}
}
