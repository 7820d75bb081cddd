/// <summary>
/// The animations a role can play: idle, walk, run, shoot, hit and die.
/// </summary>
public enum RoleAnim {
	IdleAnim,
	WalkAnim,
	RunAnim,
	ShootAnim,
	HitedAnim,
	DieAnim
}
