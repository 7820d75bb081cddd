/// <summary>
/// A zombie's body, which sets its animations.
/// </summary>
public enum ZType {
	Zombie1,
	Zombie2,
	Boss
}
