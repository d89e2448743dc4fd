// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour, MonoBehaviour): the members the game's scripts and the host call, run by
// the frame loop in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool destroyed;

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>
		/// This is reference equality only: a destroyed object's Equals(null) is false here, while
		/// Unity gives true.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }

		public override int GetHashCode() { return base.GetHashCode(); }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = Engine.Clone(source, position, rotation);
			if (original is GameObject)
				return clone;
			return clone.GetComponent(original.GetType());
		}

		/// <summary>Components on active objects, enabled or not, newest first.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			for (int i = Engine.objects.Count - 1; i >= 0; i--)
			{
				GameObject go = Engine.objects[i];
				if (!go.activeInHierarchy)
					continue;
				if (go is T)
					found.Add(go as T);
				foreach (Component c in go.components)
					if (c is T && !c.destroyed)
						found.Add(c as T);
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keepOnLoad;
		internal bool isPrefab;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.Created(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed || isPrefab)
					return false;
				return transform.parent == null || transform.parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			Engine.Refresh(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add(c);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			// The serializer never leaves an event field null.
			foreach (System.Reflection.FieldInfo f in type.GetFields())
				if (typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null)
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			Attach(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public bool CompareTag(string value) { return tag == value; }

		/// <summary>Calls the method of that name on every behaviour of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			// Only a method taking exactly one argument is called, where Unity also calls one with
			// no parameters, and no error is logged when nothing receives the message.
			foreach (Component c in components.ToArray())
				if (c is Behaviour && !c.destroyed)
					Engine.Send(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			// This matches the name alone; Unity also accepts a path such as Parent/Child, which
			// finds nothing here.
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public bool CompareTag(string value) { return gameObject.CompareTag(value); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localEulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		/// <summary>
		/// localPosition is kept, so the world position moves with the new parent, whereas Unity's
		/// SetParent keeps the world position by default.
		/// </summary>
		public void SetParent(Transform p)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null)
				p.children.Add(this);
			Engine.Refresh(gameObject);
		}

		public Vector3 position
		{
			// World position is the sum of local positions up the chain, and the parent rotation
			// that Unity applies is ignored.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }
	}

	public class Behaviour : Component
	{
		internal bool enabledState = true;
		internal bool awoken, started, isOn;

		public bool enabled
		{
			get { return enabledState; }
			set
			{
				if (enabledState == value)
					return;
				enabledState = value;
				Engine.UpdateState(this, gameObject.activeInHierarchy);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitFor;
		internal double resumeAt;
		internal int frame;
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitUntil
	{
		internal Func<bool> predicate;

		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
	}
}
