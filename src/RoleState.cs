/// <summary>
/// The states of an enemy's AI. RoleImp.UpdateRole calls the handler of the current one.
/// </summary>
public enum RoleState {
	Idle,
	Hide,
	ReadyFight,
	Fighting,
	FindingPlayer,
	RandomWalk,
	Hited,
	Die,
	FindingEggObj,
	FightingEggObj,
	FindingDestroyObj,
	FightingDestroyObj
}
