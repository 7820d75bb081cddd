/// <summary>
/// The gun a gangster carries, which sets its rate of fire.
/// </summary>
public enum GUNTYPE {
	AK47,
	M4
}
