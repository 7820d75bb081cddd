/// <summary>
/// The state in which a map scene's round runs.
/// </summary>
public class GameStateR {
	public const GameState sceneGame = GameState.GAMEPLAY;
}
