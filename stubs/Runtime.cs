// Stand-in for UnityEngine's Time, Screen, Input, Random, Debug, Application, the attributes and the enums the scripts name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public static class Time
	{
		internal static float frameLength = 1 / 30f;
		public static float time;
		public static float timeScale = 1;
		// The host sets the frame length; scripts read it scaled by timeScale.
		public static float deltaTime { get { return frameLength * timeScale; } set { frameLength = value; } }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is a fixed 800 by 480 in this stub. Unity reports the real window or
		/// display size.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysNew = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		static bool[] buttons = new bool[3], buttonsNew = new bool[3], buttonsDown = new bool[3];
		static List<Touch> touchList = new List<Touch>();
		public static Vector3 mousePosition;

		public static void SetKey(KeyCode k, bool down)
		{
			if (down && !keys.Contains(k)) keysNew.Add(k);
			if (down) keys.Add(k);
			else keys.Remove(k);
		}
		public static void SetMouseButton(int b, bool down)
		{
			if (down && !buttons[b]) buttonsNew[b] = true;
			buttons[b] = down;
		}
		public static void AddTouch(Touch t) { touchList.Add(t); }
		public static void ClearTouches() { touchList.Clear(); }

		public static bool GetKey(KeyCode k) { return keys.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
		public static bool GetMouseButtonDown(int b) { return buttonsDown[b]; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int i) { return touchList[i]; }

		internal static void BeginFrame()
		{
			keysDown = keysNew;
			keysNew = new HashSet<KeyCode>();
			buttonsDown = buttonsNew;
			buttonsNew = new bool[3];
		}
		internal static void EndFrame()
		{
			keysDown.Clear();
			buttonsDown = new bool[3];
		}
		internal static void Clear()
		{
			keys.Clear();
			keysNew.Clear();
			keysDown.Clear();
			buttons = new bool[3];
			buttonsNew = new bool[3];
			buttonsDown = new bool[3];
			touchList.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public static class Random
	{
		static int s = Environment.TickCount;
		static System.Random rnd = new System.Random(s);
		public static int seed { get { return s; } set { s = value; rnd = new System.Random(value); } }
		public static int Range(int min, int max) { return max <= min ? min : rnd.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)(rnd.Next(0, 1 << 24) / (double)((1 << 24) - 1)) * (max - min); }
	}

	public static class Debug
	{
		public static List<string> Lines = new List<string>();
		static void Write(string prefix, object m)
		{
			string s = m == null ? "Null" : m.ToString();
			Lines.Add(s);
			Console.WriteLine(prefix + s);
		}
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e); }
	}

	public static class Application
	{
		public static int loadedLevel = -1;
		public static string loadedLevelName = "";
		/// <summary>
		/// The data folder here is a fixed "tpshoot-data" folder under the system temp path. Unity
		/// picks a per-company, per-product folder for each platform.
		/// </summary>
		public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "tpshoot-data");
		/// <summary>
		/// Only player values come back from this stub, and any system that is neither Windows nor
		/// OSX counts as Linux. Unity reports the editor values when running in the editor.
		/// </summary>
		public static RuntimePlatform platform
		{
			get
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return RuntimePlatform.WindowsPlayer;
				if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX)) return RuntimePlatform.OSXPlayer;
				return RuntimePlatform.LinuxPlayer;
			}
		}
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			op.scene = name;
			if (Engine.HasScene(name)) Engine.loads.Add(op);
			else Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			return op;
		}
		public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(Engine.SceneName(index)); }
		// Loads in the next frame step, as Unity does at the end of the frame.
		public static void LoadLevel(string name) { LoadLevelAsync(name).progress = 0.9f; }
		public static void LoadLevel(int index) { LoadLevel(Engine.SceneName(index)); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public enum KeyCode
	{
		None, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}
}
