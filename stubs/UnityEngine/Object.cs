// Stand-in for the Unity engine (UnityEngine): the scene objects. Not Unity; it lets the game's
// scripts run on .NET. Written from the scripts in src/, with only the members they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		// A destroyed object compares equal to null and reads as false, as in Unity.
		public static implicit operator bool(Object o) { return alive(o); }
		/// <summary>
		/// Two distinct destroyed objects compare equal here, while Unity compares them by instance
		/// and gives false.
		/// </summary>
		public static bool operator ==(Object a, Object b) { return alive(a) && alive(b) ? ReferenceEquals(a, b) : !alive(a) && !alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return this == o as Object; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object o)
		{
			if (alive(o)) Engine.doomed.Add(o);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied; a Component original throws InvalidCastException,
			// where Unity copies its GameObject and returns the copied component.
			GameObject go = (GameObject)original;
			return Instantiate(original, go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = clone((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		static GameObject clone(GameObject source, Transform parent)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.SetActive(source.activeSelf);
			go.transform.position = source.transform.position;
			go.transform.rotation = source.transform.rotation;
			go.transform.localScale = source.transform.localScale;
			go.transform.parent = parent;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				// A shallow copy: fields pointing at objects inside the original still point
				// there, whereas Unity remaps them to the matching objects in the copy.
				Component copy = (Component)c.MemberwiseClone();
				MonoBehaviour b = copy as MonoBehaviour;
				if (b != null) b.awoken = b.started = false;
				go.attach(copy);
			}
			foreach (Transform child in source.transform.children.ToList()) clone(child.gameObject, go.transform);
			return go;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "GameObject", params Type[] components)
		{
			this.name = name;
			transform = new Transform();
			attach(transform);
			Engine.objects.Add(this);
			foreach (Type t in components) AddComponent(t);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		// Deactivating an object sends its Animators, and those of its active children, back to
		// their default state, as in Unity 5.
		public void SetActive(bool value)
		{
			active = value;
			if (!value) foreach (Animator a in GetComponentsInChildren<Animator>()) a.Play("");
		}

		internal Component attach(Component c)
		{
			c.gameObject = this;
			c.destroyed = false;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type t) { return attach((Component)Activator.CreateInstance(t)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// Searches this object, then its active children, depth first.
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = components.OfType<T>().ToList();
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		/// <summary>
		/// Only an exact name matches; Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		/// <summary>
		/// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { Engine.invoke(this, methodName, time); }
		public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.startCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Kept apart from the parent, so moving a parent does not move its children, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (!ReferenceEquals(parentTransform, null)) parentTransform.children.RemoveAll(c => ReferenceEquals(c, this));
				parentTransform = value;
				if (!ReferenceEquals(value, null)) value.children.Add(this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }
	}
}
