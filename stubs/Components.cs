// Stand-in for UnityEngine's built-in components: Camera, Physics/Collider, Rigidbody, NavMeshAgent, Animation, Animator, AudioSource, GUITexture, Renderer/Material, ParticleSystem.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fov = 60;

		// The enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.Live())
				{
					Camera c = g.tag == "MainCamera" ? g.GetComponent<Camera>() : null;
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public static Camera mainCamera { get { return main; } }

		// Perspective projection from the camera's transform, fov (vertical) and the screen size.
		public Ray ScreenPointToRay(Vector3 p)
		{
			float tan = (float)System.Math.Tan(fov * Mathf.Deg2Rad / 2), aspect = Screen.width / (float)Screen.height;
			Vector3 d = new Vector3((p.x / Screen.width * 2 - 1) * tan * aspect, (p.y / Screen.height * 2 - 1) * tan, 1);
			// The ray starts at the camera's position, not on the near clip plane as in Unity.
			return new Ray(transform.position, transform.TransformDirection(d));
		}
	}

	// A sphere of radius around center (local), scaled by the object's largest scale.
	public class Collider : Component
	{
		public float radius = 0.5f;
		public Vector3 center;
		public bool enabled = true;
		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		internal float WorldRadius
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
			}
		}
	}

	public static class Physics
	{
		// The nearest sphere of an active object that the ray enters within distance; a ray starting inside a sphere misses it.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			bool found = false;
			List<Collider> all = new List<Collider>();
			// Every Collider is treated as a sphere, and no layer mask or trigger test applies
			// here, unlike Unity's Physics.Raycast.
			foreach (GameObject g in Engine.Live()) all.AddRange(g.GetComponents<Collider>());
			foreach (Collider c in all)
			{
				if (!c.enabled) continue;
				Vector3 oc = ray.origin - c.WorldCenter;
				float r = c.WorldRadius, b = Vector3.Dot(oc, ray.direction), cc = oc.sqrMagnitude - r * r;
				if (cc < 0 || b * b - cc < 0) continue;
				float t = -b - Mathf.Sqrt(b * b - cc);
				if (t < 0 || t > distance || (found && t >= hit.distance)) continue;
				found = true;
				hit.distance = t;
				hit.point = ray.GetPoint(t);
				hit.normal = (hit.point - c.WorldCenter).normalized;
				hit.collider = c;
			}
			return found;
		}
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, float distance) { RaycastHit h; return Raycast(new Ray(origin, direction), out h, distance); }
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity += force / mass * 0.02f; }
		/// <summary>
		/// No gravity, drag or collision applies here, unlike a Unity Rigidbody, which falls under
		/// gravity by default: the body only drifts by its velocity each frame.
		/// </summary>
		void Update()
		{
			transform.position += velocity * Time.deltaTime;
		}
	}

	// Walks straight toward its destination; Stop holds it until the next SetDestination.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 dest;
		bool going;

		public Vector3 destination { get { return dest; } set { SetDestination(value); } }
		public bool SetDestination(Vector3 target)
		{
			dest = target;
			going = true;
			return true;
		}
		public void Stop() { going = false; }
		void Update()
		{
			if (!going) return;
			Vector3 d = dest - transform.position;
			float dist = d.magnitude, step = speed * Time.deltaTime;
			if (dist < 1e-4f) return;
			transform.position += dist <= step ? d : d / dist * step;
			Vector3 flat = new Vector3(d.x, 0, d.z);
			// Faces its heading at once, where Unity's agent turns at its angularSpeed.
			if (flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(flat);
		}
	}

	public class AnimationClip : Object
	{
		public float length;
		public AnimationClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public WrapMode wrapMode;
		public float speed = 1;
		public float time;
		public bool enabled;
		public float length { get { return clip.length; } }
		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }
	}

	// Clips with lengths added by the host; a clip that does not loop stops after length/speed seconds.
	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();
		public WrapMode wrapMode;

		public void AddClip(string name, float length)
		{
			AnimationState s = this[name];
			if (s == null) states.Add(s = new AnimationState());
			s.name = name;
			s.clip = new AnimationClip(name, length);
		}
		public AnimationState this[string name]
		{
			get
			{
				foreach (AnimationState s in states)
					if (s.name == name) return s;
				return null;
			}
		}
		public bool isPlaying { get { return states.Exists(delegate(AnimationState s) { return s.enabled; }); } }
		public bool IsPlaying(string name)
		{
			AnimationState s = this[name];
			return s != null && s.enabled;
		}
		// Stops the others; a clip already playing goes on without rewinding.
		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (s == null)
			{
				Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!");
				return false;
			}
			foreach (AnimationState o in states)
				if (o != s) { o.enabled = false; o.time = 0; }
			if (!s.enabled) s.time = 0;
			s.enabled = true;
			return true;
		}
		/// <summary>
		/// Switches at once with no blend, where Unity fades over 0.3 seconds by default.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void Stop()
		{
			foreach (AnimationState s in states) { s.enabled = false; s.time = 0; }
		}
		void Update()
		{
			foreach (AnimationState s in states)
			{
				if (!s.enabled) continue;
				s.time += Time.deltaTime * s.speed;
				WrapMode m = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.time < s.length) continue;
				if (m == WrapMode.Default || m == WrapMode.Once) { s.enabled = false; s.time = 0; }
				else if (m == WrapMode.ClampForever) s.time = s.length;
			}
		}
		internal override void OnCloned(Component from)
		{
			foreach (AnimationState s in ((Animation)from).states)
			{
				states.Add(s.Copy());
			}
		}
	}

	public struct AnimatorStateInfo
	{
		internal string full, shortName;
		internal float time, len;
		public bool IsName(string name) { return name == full || name == shortName; }
		public float normalizedTime { get { return len > 0 ? time / len : 0; } }
	}

	// Each layer is in one state; SetInteger switches a layer to the state the host mapped to (parameter, code).
	public class Animator : Behaviour
	{
		class Layer
		{
			internal string state = "", def = "";
			internal float time, length, weight, defLength;
			internal int param;
		}
		Dictionary<string, KeyValuePair<string, float>> map = new Dictionary<string, KeyValuePair<string, float>>();
		HashSet<string> loops = new HashSet<string>();
		List<Layer> layers = new List<Layer>();
		Dictionary<int, int> ints = new Dictionary<int, int>();
		Dictionary<int, float> floats = new Dictionary<int, float>();

		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char c in name) h = (h ^ c) * 16777619;
			return (int)h;
		}
		static string LayerName(int i) { return i == 0 ? "Base Layer" : i == 1 ? "New Layer" : "New Layer " + (i - 1); }
		Layer L(int i)
		{
			while (layers.Count <= i)
			{
				Layer l = new Layer();
				l.weight = layers.Count == 0 ? 1 : 0;
				layers.Add(l);
			}
			return layers[i];
		}

		public void MapState(int layer, string param, int code, string stateName, float length, bool loop)
		{
			L(layer).param = StringToHash(param);
			map[layer + "/" + StringToHash(param) + "/" + code] = new KeyValuePair<string, float>(stateName, length);
			if (loop) loops.Add(layer + "/" + stateName);
		}
		public void SetDefaultState(int layer, string stateName, float length)
		{
			Layer l = L(layer);
			l.state = l.def = stateName;
			l.time = 0;
			l.length = l.defLength = length;
		}
		public void SetInteger(int id, int value)
		{
			ints[id] = value;
			for (int i = 0; i < layers.Count; i++)
			{
				KeyValuePair<string, float> s;
				if (!map.TryGetValue(i + "/" + id + "/" + value, out s) || layers[i].state == s.Key) continue;
				layers[i].state = s.Key;
				layers[i].length = s.Value;
				layers[i].time = 0;
			}
		}
		/// <summary>
		/// Only stored; no transition or blend tree reads floats here, unlike Unity's Animator.
		/// </summary>
		public void SetFloat(int id, float value) { floats[id] = value; }
		public void SetLayerWeight(int layer, float weight) { L(layer).weight = weight; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			Layer l = L(layer);
			AnimatorStateInfo i = new AnimatorStateInfo();
			i.shortName = l.state;
			i.full = LayerName(layer) + "." + l.state;
			i.time = l.time;
			i.len = l.length;
			return i;
		}
		// The layer's code still asks for the state it is in.
		bool Held(int layer, Layer l)
		{
			int v;
			KeyValuePair<string, float> s;
			return ints.TryGetValue(l.param, out v) && map.TryGetValue(layer + "/" + l.param + "/" + v, out s) && s.Key == l.state;
		}
		void Update()
		{
			for (int i = 0; i < layers.Count; i++)
			{
				Layer l = layers[i];
				// Exit time: a state that does not loop, once played through, goes back to the
				// default state unless its code is still set. Scripts see it played through first.
				if (l.time >= l.length && l.state != l.def && !loops.Contains(i + "/" + l.state) && !Held(i, l))
				{
					l.state = l.def;
					l.length = l.defLength;
					l.time = 0;
				}
				l.time += Time.deltaTime;
			}
		}
		internal override void OnCloned(Component from)
		{
			Animator a = (Animator)from;
			map = new Dictionary<string, KeyValuePair<string, float>>(a.map);
			loops = new HashSet<string>(a.loops);
			foreach (Layer l in a.layers)
			{
				Layer n = L(layers.Count);
				n.state = l.state;
				n.def = l.def;
				n.time = l.time;
				n.length = l.length;
				n.defLength = l.defLength;
				n.weight = l.weight;
				n.param = l.param;
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	// Sound is not played; what would play is recorded in played.
	public class AudioSource : Behaviour
	{
		public static List<string> played = new List<string>();
		public AudioClip clip;
		public void Play()
		{
			if (clip != null) played.Add(clip.name);
		}
		public void PlayOneShot(AudioClip c)
		{
			if (c != null) played.Add(c.name);
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		public Material(string name) { this.name = name; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public Material material
		{
			get
			{
				// A renderer with no material gets a new white one here, where Unity's getter
				// copies the shared material on first use.
				if (mat == null) mat = new Material();
				return mat;
			}
			set { mat = value; }
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		/// <summary>
		/// Only sets the flag: no particles are emitted, and isPlaying stays true until Stop even
		/// where Unity's system would finish.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
