using UnityEngine;

/// <summary>
/// The host's part: registers the scenes Unity would load, built in code.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("menu", 0, MenuScene.Build);
		for (int i = 1; i <= 5; i++)
			Engine.RegisterScene("map" + i, i, MapScene.Build);
	}
}
