/// <summary>
/// A zombie's strength class, which sets its numbers.
/// </summary>
public enum ZMB {
	Zombie,
	MediumBoss,
	Boss
}
