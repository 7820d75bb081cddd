/*
 * Holds the texts shown to the player. A "$" in a text marks where a value goes, and callers fill
 * it with Replace, as StartGame does with needKill. The static fields can be reassigned at
 * runtime, while the const ones are fixed at compile time and copied into the code that uses them.
 */
using UnityEngine;

public class GameStringR {
	
	public static string gCooling="Grenade Is Cooling...";
	public static string eCooling="Decoy Is Cooling...";
	public static string needKill="Need Kill $ Zombie.";
	public static string buySuccess="Buy Success, Spend $ Coins.";
	public static string noCoins="Not Enough Coins.";
	public static string upgradeLv="Upgrade To LV$";
	public static string upgradeSuccess="Successfully Upgraded To $ Level.";
	/// <summary>
	/// Has two slots, "$" for the level and "c" for the coin amount, so a caller must replace both.
	/// </summary>
	public static string upgradeLevelNeedCoins="Upgrade To $ Level Need c Coins";
	public static string LvMax="LV Maxed";
	public static string QTY="QTY:";
	public static string TJResult="1";
	public static string TJBestResult="1:";
	public static string unlockMapSuccess="Successfully Unlock $ Map";
	public static string unlockAllMaps="Unlock All Maps";
	public static string getCoins="Got $ Coins";
	public static string getGift2Success="Successfully Got Super Gift";
	public static string getGift3Success="Successfully Got Luxury Gift";
	public static string receiveCoins="Successfully Got $ Coins";
	public static string unlockGunSuccess="Successfully Unlock $ Weapon";
	public static string invalidCode="Invalid Exchange Code";

	public static string curDefense="Defense Level:$";
	public static string upgradeToDefense="Please Upgrade Defense To $ Level.";
	public static string unlockSuccessGunAndEquiped="Successfully Unlock $,,And Equiped";
	public static string fCoins="Coins";
	public static string fLevel="Level";
	public static string fPass="Level";		
	public static string fWin="Win";	
	public static string maxKills="Kills Max:";	

	public const string getGift1Success="getGift1Success";	

	public static string noBullets="No Bullets, Click Red Icon To Buy";	
	public static string noBombs="No Grenades, Click Red Icon To Buy";	
	public static string cantBuyBullet="Weapons Not Yet Unlocked Can't Buy Bullets";
	public static string maxedLevel="LV Maxed, Can't Upgrade";

	public static string coins="Coins";
	
	/// <summary>
	/// The task texts take a count in place of "$"; replacing it with 3 gives "Kill Zombies:3".
	/// </summary>
	public static string task1="Kill Zombies:$";
	public static string task2="Kill Medium Bosses:$";
	public static string task3="Kill Ultimate Bosses:$";

	public const string unlock="Unlock";
	public const string LCoins="Coins";
	public const string LDecoy="Decoy";
	public const string LBlood="Blood";
	public const string LGrenade="Grenade";
	public const string LGloves="Gloves";
	public const string LArmor="Armor";
	public const string LAKGold="Glod AK";
	public const string LHK23Gold="Glod HK23";

	public const string equip="Equip";
	public const string equiped="Equiped";
	/// <summary>
	/// Starts with a carriage return and line feed, so "Buy" shows on a new line below any text
	/// placed before it.
	/// </summary>
	public const string buy="\r\nBuy";
	public static string tjUpgradeTo="Please:Upgrade Defense To LV";
	
}
