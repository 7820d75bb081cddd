/// <summary>
/// What the managers and the player's fire ask of an enemy.
/// </summary>
public interface RoleI {
	void OnHit(bool bHitHead);
	void ChangeRoleState(RoleState rs);
}
