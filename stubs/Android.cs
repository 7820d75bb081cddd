// Stand-in for UnityEngine's AndroidJavaClass/AndroidJavaObject and for the game's Android activity (integrity check, billing, Google Play, download link).
using System;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string className;
		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string method, params object[] args) { Dispatch(method, args); }
		public T Call<T>(string method, params object[] args) { return (T)Dispatch(method, args); }
		/// <summary>
		/// Only currentActivity can be read here; any other field throws MissingFieldException
		/// instead of reading a Java static field as Unity does.
		/// </summary>
		public T GetStatic<T>(string field)
		{
			if (field == "currentActivity" && typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject("AndroidActivity");
			throw new MissingFieldException(className, field);
		}

		// Calls go to AndroidActivity's method of that name and parameter count.
		object Dispatch(string method, object[] args)
		{
			// No Java object exists: only AndroidActivity answers, through its public static
			// methods, and any other class name throws.
			if (className != "AndroidActivity") throw new MissingMethodException(className, method);
			foreach (MethodInfo m in typeof(AndroidActivity).GetMethods(BindingFlags.Public | BindingFlags.Static))
				if (m.Name == method && m.GetParameters().Length == args.Length)
					return m.Invoke(null, BindingFlags.DoNotWrapExceptions, null, args, null);
			throw new MissingMethodException("AndroidActivity", method);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

public static class AndroidActivity
{
	static bool paid;

	// Only a test's own call makes billing answer paid.
	public static void SetPaid(bool p) { paid = p; }

	// The integrity check: this stand-in refuses it, always.
	public static bool c()
	{
		Debug.Log("Android: integrity check refused");
		return false;
	}

	public static void Pay(string item, string objectName, string method)
	{
		if (!paid)
		{
			Debug.Log("Android billing: " + item + " not paid");
			return;
		}
		Debug.Log("Android billing: " + item + " paid");
		UnitySendMessage(objectName, method, item);
	}

	public static void UnitySendMessage(string objectName, string method, string message)
	{
		GameObject go = GameObject.Find(objectName);
		if (go == null) Debug.LogError("UnitySendMessage: no GameObject " + objectName);
		else go.SendMessage(method, message);
	}

	public static void OpenDownload(string packageName) { Debug.Log("Android: OpenDownload " + packageName); }
	public static void ShowAchievementsRequested(int count) { Debug.Log("Android: ShowAchievementsRequested " + count); }
	public static void showQuests(string kills) { Debug.Log("Android: showQuests " + kills); }
	public static void ShowLeaderboardsRequested(int score, int board) { Debug.Log("Android: ShowLeaderboardsRequested " + score + " " + board); }
}
