/// <summary>
/// The screens and phases the game passes through. PLAY is the same value as GAMEPLAY.
/// </summary>
public enum GameState {
	MODE,
	GAMEPLAY,
	PROGRESS,
	WEAPON,
	SHOP2,
	LEVEL,
	SETTING,
	GIFT,
	NEWPGIFT,
	TUTORIAL,
	PAUSE,
	GAMEOVER,
	PLAY = GAMEPLAY
}
