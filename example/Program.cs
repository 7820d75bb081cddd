using UnityEngine;

/// <summary>
/// Starts the game as Unity would: registers the scenes, loads the menu scene and runs frames.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene(0);
		Engine.Step();
		if (GameR.mapManager == null)
			Debug.Log("Integrity check refused: GameR.Awake made no manager, the game stops here.");
	}
}
