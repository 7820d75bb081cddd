// Stand-in for UnityEngine's Object, GameObject, Component, Behaviour and MonoBehaviour: lifetime, lookup, messages, Invoke, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		int id = ++nextId;
		string objName;
		internal bool destroyed;

		public virtual string name { get { return objName; } set { objName = value; } }
		internal virtual bool Alive { get { return !destroyed; } }

		public static bool operator ==(Object a, Object b)
		{
			bool na = (object)a == null || !a.Alive, nb = (object)b == null || !b.Alive;
			if (na || nb) return na && nb;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && !Alive); }
		public override int GetHashCode() { return id; }
		/// <summary>
		/// The text here is the name plus the bare type name. Unity's Object.ToString writes the
		/// namespace-qualified type, such as "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { Engine.DestroyNow(o); }
		public static Object Instantiate(Object original) { return Engine.Clone(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Clone(original, true, position, rotation); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool self = true, prefab;
		/// <summary>
		/// Any string can be stored as a tag in this stub. Unity throws when a tag that is not
		/// defined in the project is assigned.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}
		internal bool InScene
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT)
					if (t.go.prefab || t.go.destroyed) return false;
				return !destroyed;
			}
		}
		internal List<GameObject> Subtree()
		{
			List<GameObject> l = new List<GameObject>();
			l.Add(this);
			for (int i = 0; i < l.Count; i++)
				foreach (Transform c in l[i].transform.children) l.Add(c.go);
			return l;
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT)
					if (!t.go.self) return false;
				return true;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value) { Engine.ChangeActive(this, false, value); }
		public void SetActiveRecursively(bool value) { Engine.ChangeActive(this, true, value); }

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T && c.Alive) return (T)(object)c;
			return default(T);
		}
		public T[] GetComponents<T>()
		{
			List<T> l = new List<T>();
			foreach (Component c in components)
				if (c is T && c.Alive) l.Add((T)(object)c);
			return l.ToArray();
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> l = new List<T>();
			foreach (GameObject g in Subtree())
				if (includeInactive || g.activeInHierarchy) l.AddRange(g.GetComponents<T>());
			return l.ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Engine.Added(c);
			return c;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string method) { Engine.Send(this, method, null, false, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string method, object value) { Engine.Send(this, method, value, true, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string method, object value, SendMessageOptions o) { Engine.Send(this, method, value, true, o, false); }
		public void SendMessage(string method, SendMessageOptions o) { Engine.Send(this, method, null, false, o, false); }
		public void SendMessageUpwards(string method) { Engine.Send(this, method, null, false, SendMessageOptions.RequireReceiver, true); }
		public void SendMessageUpwards(string method, object value) { Engine.Send(this, method, value, true, SendMessageOptions.RequireReceiver, true); }
		public void SendMessageUpwards(string method, object value, SendMessageOptions o) { Engine.Send(this, method, value, true, o, true); }
		public void SendMessageUpwards(string method, SendMessageOptions o) { Engine.Send(this, method, null, false, o, true); }

		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			foreach (GameObject g in Engine.Live())
			{
				if (g.name != path[0] || (name.StartsWith("/") && g.transform.parentT != null)) continue;
				if (path.Length == 1) return g;
				Transform t = g.transform.Find(string.Join("/", path, 1, path.Length - 1));
				if (t != null && t.go.activeInHierarchy) return t.go;
			}
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] a = FindGameObjectsWithTag(tag);
			return a.Length > 0 ? a[0] : null;
		}
		/// <summary>
		/// An unknown tag simply gives an empty array here, and FindGameObjectWithTag then gives
		/// null. Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> l = new List<GameObject>();
			foreach (GameObject g in Engine.Live())
				if (g.tag == tag) l.Add(g);
			return l.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started;
		internal override bool Alive { get { return !destroyed && go != null && !go.destroyed; } }

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public override string name
		{
			get { return go != null ? go.name : base.name; }
			set { if (go != null) go.name = value; else base.name = value; }
		}
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() { return go == null ? default(T) : go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SendMessage(string method) { go.SendMessage(method); }
		public void SendMessage(string method, object value) { go.SendMessage(method, value); }
		public void SendMessage(string method, object value, SendMessageOptions o) { go.SendMessage(method, value, o); }
		public void SendMessage(string method, SendMessageOptions o) { go.SendMessage(method, o); }
		public void SendMessageUpwards(string method) { go.SendMessageUpwards(method); }
		public void SendMessageUpwards(string method, object value) { go.SendMessageUpwards(method, value); }
		public void SendMessageUpwards(string method, object value, SendMessageOptions o) { go.SendMessageUpwards(method, value, o); }
		public void SendMessageUpwards(string method, SendMessageOptions o) { go.SendMessageUpwards(method, o); }

		// Stand-in components copy what a field-by-field clone misses.
		internal virtual void OnCloned(Component from) { }
	}

	public class Behaviour : Component
	{
		bool on = true;
		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (awoken && go != null && go.activeInHierarchy && go.InScene && !Engine.building)
					Engine.Callback(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string method, float time) { Engine.invokes.Add(new Engine.Invocation(this, method, Time.time + time)); }
		public void CancelInvoke() { Engine.invokes.RemoveAll(delegate(Engine.Invocation i) { return i.owner == (object)this; }); }
		public void CancelInvoke(string method) { Engine.invokes.RemoveAll(delegate(Engine.Invocation i) { return i.owner == (object)this && i.method == method; }); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Start(this, routine, null); }
		public Coroutine StartCoroutine(string method) { return StartCoroutine(method, null); }
		public Coroutine StartCoroutine(string method, object value)
		{
			System.Reflection.MethodInfo m = Engine.FindMethod(GetType(), method, value != null);
			if (m == null)
			{
				Debug.LogError("Coroutine '" + method + "' couldn't be started!");
				return null;
			}
			object r = m.Invoke(this, System.Reflection.BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { value }, null);
			return Engine.Start(this, r as IEnumerator, method);
		}
		public void StopCoroutine(string method)
		{
			foreach (Coroutine c in Engine.routines)
				if (c.owner == (object)this && c.method == method) c.done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string method;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int waitFrame;
		internal float waitUntil;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation = true;
	}
}
