/// <summary>
/// Weapon slots. 3 and 8 are the free starting main and sub guns; 11 is the grenade slot.
/// </summary>
public enum GUNS {
	AK47 = 0,
	M3 = 1,
	M249 = 2,
	UMP45 = 3,
	SPAS12 = 4,
	M4A1 = 5,
	MP5 = 6,
	AWP2 = 7,
	DEAGLE = 8,
	SFGUN = 9,
	AK47GOLD = 10,
	BOMB = 11
}
