using UnityEngine;

/// <summary>
/// Calls on the Android activity that hosts the game. c() is the game's integrity check.
/// </summary>
public class U3dCallAndroid {
	public static AndroidJavaObject Activity() {
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		return jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

	public static bool c() {
		return Activity().Call<bool>("c");
	}

	public static void OpenDownload(string packageName) {
		Activity().Call("OpenDownload", packageName);
	}

	public static void ShowAchievementsRequested(int count) {
		Activity().Call("ShowAchievementsRequested", count);
	}

	public static void showQuests(string kills) {
		Activity().Call("showQuests", kills);
	}

	public static void ShowLeaderboardsRequested(int score, int board) {
		Activity().Call("ShowLeaderboardsRequested", score, board);
	}
}
