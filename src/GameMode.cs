/// <summary>
/// The game modes a round can run, which OverUI.SaveRound branches on.
/// </summary>
public enum GameMode {
	BreakBomb,
	HostageRescue,
	ZombieMode,
	CompetitiveMode,
	SniperMode,
	KnifeMode,
	EliteMode
}
