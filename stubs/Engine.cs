// Stand-in for the Unity player loop: scenes, the frame step, callbacks, messages, Invoke, coroutines, Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float due;
			internal Invocation(MonoBehaviour o, string m, float d) { owner = o; method = m; due = d; }
		}

		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		static List<Component> pendingAwake = new List<Component>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		static Dictionary<Type, Dictionary<string, MethodInfo>> callbacks = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		internal static bool building;
		internal static int frame;

		// Unity logs an exception a script throws and goes on; tests set this to let it out.
		public static bool Rethrow;

		public static void RegisterScene(string name, int index, Action build)
		{
			scenes[name] = build;
			sceneNames[index] = name;
		}
		internal static bool HasScene(string name) { return name != null && scenes.ContainsKey(name); }
		internal static string SceneName(int index) { string n; sceneNames.TryGetValue(index, out n); return n; }

		public static void LoadScene(int index)
		{
			if (!sceneNames.ContainsKey(index)) throw new ArgumentException("No scene with index " + index);
			LoadScene(sceneNames[index]);
		}
		/// <summary>
		/// The scene is built at once, before this call returns, where Unity's LoadScene finishes
		/// on the next frame; the old scene's root objects are destroyed first.
		/// </summary>
		public static void LoadScene(string name)
		{
			if (!scenes.ContainsKey(name)) throw new ArgumentException("No scene named " + name);
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parentT == null) DestroyNow(g);
			Sweep();
			int index = -1;
			foreach (KeyValuePair<int, string> p in sceneNames)
				if (p.Value == name) index = p.Key;
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			List<Component> list = pendingAwake;
			pendingAwake = new List<Component>();
			Wake(list);
		}

		public static void MakePrefab(GameObject go) { go.prefab = true; }

		public static void Step()
		{
			frame++;
			Time.time += Time.deltaTime;
			Input.BeginFrame();
			// Each frame runs only Start, Update, LateUpdate and OnGUI; no FixedUpdate or physics
			// step runs here, unlike Unity's player loop.
			foreach (Component c in Runnable())
				if (!c.started && Runs(c))
				{
					c.started = true;
					Callback(c, "Start");
				}
			Phase("Update");
			foreach (AsyncOperation op in loads.ToArray())
			{
				// Loading always takes a fixed number of frames here: progress goes 0.3, 0.6, then
				// 0.9, and the scene loads on a later frame once allowSceneActivation is set.
				if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
				else if (op.allowSceneActivation)
				{
					loads.Remove(op);
					LoadScene(op.scene);
					op.progress = 1;
					op.isDone = true;
				}
			}
			foreach (Invocation i in invokes.ToArray())
			{
				if (!invokes.Contains(i) || i.due > Time.time) continue;
				invokes.Remove(i);
				if (i.owner == null) continue;
				MethodInfo m = FindMethod(i.owner.GetType(), i.method, false);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
				else Call(i.owner, m, null);
			}
			Resume(false);
			Phase("LateUpdate");
			Phase("OnGUI");
			Resume(true);
			Sweep();
			Input.EndFrame();
		}
		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) Step();
		}
		public static void RunSeconds(float seconds)
		{
			int n = (int)Math.Ceiling(seconds / Time.frameLength - 1e-3);
			Run(n);
		}

		public static void Reset()
		{
			foreach (GameObject g in objects) g.destroyed = true;
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			loads.Clear();
			pendingAwake.Clear();
			building = false;
			frame = 0;
			Time.time = 0;
			Time.deltaTime = 1 / 30f;
			Time.timeScale = 1;
			Application.loadedLevel = -1;
			Application.loadedLevelName = "";
			Input.Clear();
			Screen.width = 800;
			Screen.height = 480;
			Debug.Lines.Clear();
			PreviewLabs.PlayerPrefs.Forget();
			AudioSource.played.Clear();
			RenderSettings.skybox = null;
			UIButton.current = null;
			AndroidActivity.SetPaid(false);
			Ads.HasPlayedGame = false;
			Ads.LoadingAdsShowed = false;
		}

		// What NGUI does on a tap.
		public static void Click(GameObject go)
		{
			Press(go, true);
			Press(go, false);
			go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		public static void Press(GameObject go, bool pressed) { go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver); }

		internal static IEnumerable<GameObject> Live()
		{
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.activeInHierarchy && g.InScene) yield return g;
		}
		static List<Component> Runnable()
		{
			List<Component> l = new List<Component>();
			foreach (GameObject g in Live())
				l.AddRange(g.components);
			return l;
		}
		static bool Runs(Component c)
		{
			return c.awoken && c.Alive && c.go.activeInHierarchy && c.go.InScene && (!(c is Behaviour) || ((Behaviour)c).enabled);
		}
		static void Phase(string name)
		{
			foreach (Component c in Runnable())
				if (c.started && Runs(c)) Callback(c, name);
		}
		static void Sweep()
		{
			objects.RemoveAll(delegate(GameObject g) { return g.destroyed; });
			invokes.RemoveAll(delegate(Invocation i) { return i.owner == null; });
			routines.RemoveAll(delegate(Coroutine c) { return c.done || c.owner == null; });
		}

		internal static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) when (!Rethrow) { Debug.LogException(e); }
		}
		static void Call(object target, MethodInfo m, object[] args)
		{
			Guard(delegate
			{
				object r = m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
				IEnumerator e = r as IEnumerator;
				if (e != null && target is MonoBehaviour) ((MonoBehaviour)target).StartCoroutine(e);
			});
		}
		internal static void Callback(Component c, string name)
		{
			Dictionary<string, MethodInfo> d;
			if (!callbacks.TryGetValue(c.GetType(), out d)) callbacks[c.GetType()] = d = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (!d.TryGetValue(name, out m)) d[name] = m = FindMethod(c.GetType(), name, false);
			if (m != null) Call(c, m, null);
		}
		// The most derived method of that name: with one parameter when withArg, else without.
		internal static MethodInfo FindMethod(Type t, string name, bool withArg)
		{
			for (; t != null && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(All))
					if (m.Name == name && m.GetParameters().Length == (withArg ? 1 : 0)) return m;
			return null;
		}

		// up: the object and its parents.
		internal static void Send(GameObject go, string method, object value, bool hasArg, SendMessageOptions o, bool up)
		{
			List<GameObject> targets = new List<GameObject>();
			for (Transform t = go.transform; t != null; t = up ? t.parentT : null) targets.Add(t.go);
			bool any = false;
			foreach (GameObject g in targets)
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
				{
					if (!(c is MonoBehaviour) || !c.Alive) continue;
					MethodInfo m = hasArg ? FindMethod(c.GetType(), method, true) : null;
					object[] args = null;
					if (m != null)
					{
						Type p = m.GetParameters()[0].ParameterType;
						if (value == null ? p.IsValueType : !p.IsInstanceOfType(value))
						{
							if (value is IConvertible && p.IsPrimitive) args = new object[] { Convert.ChangeType(value, p) };
							else m = null;
						}
						else args = new object[] { value };
					}
					if (m == null) m = FindMethod(c.GetType(), method, false);
					if (m == null) continue;
					any = true;
					Call(c, m, args);
				}
			}
			if (!any && o == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + method + " has no receiver!");
		}

		internal static void Added(Component c)
		{
			if (building) pendingAwake.Add(c);
			else Wake(new List<Component> { c });
		}
		static void Wake(List<GameObject> gos)
		{
			List<Component> cs = new List<Component>();
			foreach (GameObject g in gos) cs.AddRange(g.components);
			Wake(cs);
		}
		// Awake what has not woken yet on active scene objects, then OnEnable.
		static void Wake(List<Component> cs)
		{
			List<Component> woke = new List<Component>();
			foreach (Component c in cs)
				if (!c.awoken && c.Alive && c.go.activeInHierarchy && c.go.InScene)
				{
					c.awoken = true;
					woke.Add(c);
					Callback(c, "Awake");
				}
			foreach (Component c in woke)
				if (c.Alive && c is Behaviour && ((Behaviour)c).enabled && c.go.activeInHierarchy) Callback(c, "OnEnable");
		}

		internal static void ChangeActive(GameObject go, bool recursive, bool value)
		{
			List<GameObject> sub = go.Subtree();
			bool[] before = new bool[sub.Count];
			for (int i = 0; i < sub.Count; i++) before[i] = sub[i].activeInHierarchy;
			if (recursive) foreach (GameObject g in sub) g.self = value;
			else go.self = value;
			List<GameObject> on = new List<GameObject>();
			for (int i = 0; i < sub.Count; i++)
			{
				bool now = sub[i].activeInHierarchy;
				if (now == before[i]) continue;
				if (now) on.Add(sub[i]);
				else
				{
					foreach (Coroutine r in routines)
						if (r.owner != null && r.owner.go == sub[i]) r.done = true;
					if (!building && sub[i].InScene)
						foreach (Component c in sub[i].components.ToArray())
							if (c.awoken && c is Behaviour && ((Behaviour)c).enabled) Callback(c, "OnDisable");
				}
			}
			if (building || on.Count == 0 || !go.InScene) return;
			foreach (GameObject g in on)
				foreach (Component c in g.components.ToArray())
					if (c.awoken && c.Alive && c is Behaviour && ((Behaviour)c).enabled) Callback(c, "OnEnable");
			Wake(on);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator e, string method)
		{
			if (e == null) return null;
			if (owner.go == null || !owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.method = method;
			c.stack.Push(e);
			routines.Add(c);
			Advance(c);
			return c;
		}
		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more = false;
				try { more = top.MoveNext(); }
				catch (Exception ex) when (!Rethrow)
				{
					Debug.LogException(ex);
					c.done = true;
				}
				if (c.done) return;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0) c.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					c.stack.Push((IEnumerator)y);
					continue;
				}
				c.wait = y;
				c.waitFrame = frame;
				if (y is WaitForSeconds) c.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}
		static void Resume(bool endOfFrame)
		{
			foreach (Coroutine c in routines.ToArray())
			{
				if (c.done || c.owner == null) continue;
				object w = c.wait;
				bool ready;
				if (w is WaitForEndOfFrame) ready = endOfFrame;
				else if (endOfFrame) ready = false;
				else if (w is WaitForSeconds) ready = Time.time >= c.waitUntil && frame > c.waitFrame;
				else if (w is AsyncOperation) ready = ((AsyncOperation)w).isDone;
				else if (w is Coroutine) ready = ((Coroutine)w).done;
				else ready = frame > c.waitFrame;
				if (ready) Advance(c);
			}
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.destroyed) return;
			GameObject go = o as GameObject;
			Component comp = o as Component;
			if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
			if (go == null && comp == null) { o.destroyed = true; return; }
			List<Component> cs = new List<Component>();
			if (comp != null) cs.Add(comp);
			else foreach (GameObject g in go.Subtree()) cs.AddRange(g.components);
			foreach (Component c in cs)
				if (c.awoken && c.go.InScene)
				{
					if (c is Behaviour && ((Behaviour)c).enabled && c.go.activeInHierarchy) Callback(c, "OnDisable");
					Callback(c, "OnDestroy");
				}
			if (comp != null)
			{
				comp.destroyed = true;
				if (comp.go != null) comp.go.components.Remove(comp);
				return;
			}
			foreach (GameObject g in go.Subtree()) g.destroyed = true;
			foreach (Component c in cs) c.destroyed = true;
			if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
		}

		// Deep copy of a GameObject (or of a component's GameObject) with children and components.
		internal static Object Clone(Object original, bool place, Vector3 pos, Quaternion rot)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if (src == null && original is Component) src = ((Component)original).go;
			// Any other Object, such as a Material, comes back as a new default instance rather
			// than a copy of the original's values, unlike Unity's Instantiate.
			if (src == null) return (Object)Activator.CreateInstance(original.GetType(), true);
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> pairs = new List<Component>();
			GameObject root = Copy(src, null, map, pairs);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = place ? pos : src.transform.position;
			root.transform.localRotation = place ? rot : src.transform.rotation;
			for (int i = 0; i < pairs.Count; i += 2)
			{
				Component from = pairs[i], to = pairs[i + 1];
				// Every field a component type declares is copied, private ones included, unless
				// marked NonSerialized, where Unity's Instantiate copies only serialized fields;
				// dictionaries and other collections that are not lists are skipped, so the clone
				// keeps the ones its own constructor made.
				for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(All))
						if (!f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsLiteral && Copyable(f.FieldType)) f.SetValue(to, Remap(f.GetValue(from), map));
				to.OnCloned(from);
			}
			List<GameObject> gos = root.Subtree();
			if (building)
				foreach (GameObject g in gos) pendingAwake.AddRange(g.components);
			else Wake(gos);
			object r;
			map.TryGetValue(original, out r);
			return (Object)r;
		}
		static GameObject Copy(GameObject src, Transform parent, Dictionary<object, object> map, List<Component> pairs)
		{
			GameObject g = new GameObject(src.name);
			g.tag = src.tag;
			g.layer = src.layer;
			g.self = src.self;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			if (parent != null) g.transform.SetParent(parent, false);
			foreach (Component c in src.components)
			{
				if (c is Transform || !c.Alive) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				g.Attach(n);
				map[c] = n;
				pairs.Add(c);
				pairs.Add(n);
			}
			foreach (Transform t in src.transform.children.ToArray())
				Copy(t.go, g.transform, map, pairs);
			return g;
		}
		static bool Copyable(Type t)
		{
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return Copyable(t.GetElementType());
			return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && Copyable(t.GetGenericArguments()[0]);
		}
		static object Remap(object v, Dictionary<object, object> map)
		{
			object r;
			if (v == null) return null;
			if (v is Object) return map.TryGetValue(v, out r) ? r : v;
			if (v is Array)
			{
				Array a = (Array)v, b = Array.CreateInstance(v.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
				return b;
			}
			if (v is IList)
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object x in (IList)v) l.Add(Remap(x, map));
				return l;
			}
			return v;
		}
	}
}
