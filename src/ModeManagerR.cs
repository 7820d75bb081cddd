using System;
using UnityEngine;
/// <summary>
/// Mode manager r.
/// from old "Player" properties : curMode ,zombieModeLevel ,bombBreakModeLevel 
/// </summary>
public class ModeManagerR
{
    /// <summary>
    /// Saved keys are built by appending to these prefixes, so renaming one strands progress saved
    /// under the old string. For example, "mode.active" + GameMode.KnifeMode gives
    /// "mode.activeKnifeMode".
    /// </summary>
    public const string ModeActive = "mode.active";
    public const string ZombieModeLevel = "ZombieModeLevel";
    public const string ZombieModeStars = "ZombieModeStars";
    public const string BombBreakModeLevel = "BombBreakModeLevel";
    public const string HostageRescueModeLevel = "HostageRescueModeLevel";
    public const string BombBreakModeStars = "BombBreakModeStars";
    public const string HostageRescueModeStars = "HostageRescueModeStars";

    private bool sniperModeActive = false;
    private bool knifeModeActive = false;

    public GameMode curMode = GameMode.BreakBomb;
    public int bombBreakModeLevel = 1;
    /// <summary>
    /// The field holds the level minus 8943, and the property adds 8943 back on read.
    /// </summary>
    private int zombieModeLeveltmp = 1 - 8943;//密存

    /// <summary>
    /// Setting 5 stores -8938 and reading returns 5. Until it is set, this reads 1. The per-map
    /// level getters below read prefs and do not touch this property.
    /// </summary>
    public  int zombieModeLevel 
	{
		get   
		{
			return this.zombieModeLeveltmp + 8943;
		}
		set  
		{
			this.zombieModeLeveltmp = value - 8943;
		}
	}

    public ModeManagerR()
    {
        initMode();
    }
    public void setCurMode(GameMode gm)
    {
        this.curMode = gm;
    }

    public GameMode getCurMode()
    {
        return curMode;
    }
    /// <summary>
    /// Only knife and sniper modes have a price; every other mode reports 0.
    /// </summary>
    public int getModePrice(GameMode gm)
    {
        switch (gm)
        {
            case GameMode.KnifeMode:
                return 20000;
            case GameMode.SniperMode:
                return 18000;
            default:
                return 0;
        }
    }
    /// <summary>
    /// Gets the mode active.
    /// </summary>
    /// <returns><c>true</c>, if mode is active, <c>false</c> otherwise.</returns>
    /// <param name="gm">Gm.</param>
    public bool getModeActive(GameMode gm)
    {
        // Reflects the in-memory flags, which initMode loads from the saved keys in each new
        // instance.
        switch (gm)
        {
            case GameMode.KnifeMode:
                return knifeModeActive;
            case GameMode.SniperMode:
                return sniperModeActive;
            default:
                    return false;
        }
    }
    /// <summary>
    /// Sets the mode active and saves it.
    /// </summary>
    /// <param name="gm">Gm.</param>
    public void setModeActive(GameMode gm)
    {
        switch (gm)
        {
            case GameMode.KnifeMode:
                knifeModeActive = true;
                break;
            case GameMode.SniperMode:
                sniperModeActive = true;
                break;
        }
        // The key is written for every mode passed, including modes with no flag here, e.g.
        // "mode.activeSniperMode".
        PreviewLabs.PlayerPrefs.SetBool(ModeActive + gm, true);
		PreviewLabs.PlayerPrefs.Flush ();
    }


    /// <summary>
    /// Key is prefix + map name + level, e.g. map "Dust" at level 3 gives
    /// "BombBreakModeStarsDust3". Modes other than these three write nothing.
    /// </summary>
    public void setStars(GameMode gameMode, int mapIndex, int level, int stars)
    {
        switch (gameMode)
        {
            case GameMode.BreakBomb://炸弹拆除
                PreviewLabs.PlayerPrefs.SetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, stars);
				PreviewLabs.PlayerPrefs.Flush ();
                break;
            case GameMode.HostageRescue://人质救援
                PreviewLabs.PlayerPrefs.SetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush ();
                break;
            case GameMode.ZombieMode://僵尸模式
                PreviewLabs.PlayerPrefs.SetInt(ZombieModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush ();
                break;
        }
    }
    /// <summary>
    /// Unlisted modes and keys never saved both give 0 stars.
    /// </summary>
    public int getStars(GameMode gameMode, int mapIndex, int level)
    {
        switch (gameMode)
        {
            case GameMode.BreakBomb://炸弹拆除
                return PreviewLabs.PlayerPrefs.GetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, 0);
            case GameMode.HostageRescue://人质救援
                return PreviewLabs.PlayerPrefs.GetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, 0);
            case GameMode.ZombieMode://僵尸模式
                return PreviewLabs.PlayerPrefs.GetInt(ZombieModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, 0);
        }
        return 0;
    }

    public void initMode()
    {
        sniperModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeActive + GameMode.SniperMode, false);
        knifeModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeActive + GameMode.KnifeMode, false);
    }
    /// <summary>
    /// Gets the bomb break mode level by map.
    /// </summary>
    /// <returns>The bomb break mode level.</returns>
    /// <param name="mapindex">Mapindex.</param>
    public int getBombBreakModeLevel(int mapindex)
    {
        // Key is prefix + map name only, so each map keeps one level per mode. A map with nothing
        // saved starts at level 1.
        return PreviewLabs.PlayerPrefs.GetInt(BombBreakModeLevel  +  GameR.mapManager.GetMapByIndex(mapindex).name, 1);
    }
    /// <summary>
    /// Sets the bomb break mode level by map.
    /// </summary>
    /// <param name="mapindex">Mapindex.</param>
    /// <param name="level">Level.</param>
    public void setBombBreakModeLevel(int mapindex, int level)
    {
        PreviewLabs.PlayerPrefs.SetInt(BombBreakModeLevel  +  GameR.mapManager.GetMapByIndex(mapindex).name, level);
		PreviewLabs.PlayerPrefs.Flush ();
    }

    /// <summary>
    /// Gets the hostage rescue mode level by map.
    /// </summary>
    /// <returns>The hostage rescue mode level.</returns>
    /// <param name="mapindex">Mapindex.</param>
    public int getHostageRescueModeLevel(int mapindex)
    {
        return PreviewLabs.PlayerPrefs.GetInt(HostageRescueModeLevel  +  GameR.mapManager.GetMapByIndex(mapindex).name, 1);
    }
    /// <summary>
    /// Sets the hostage rescue mode level by map.
    /// </summary>
    /// <param name="mapindex">Mapindex.</param>
    /// <param name="level">Level.</param>
    public void setHostageRescueModeLevel(int mapindex, int level)
    { 
        PreviewLabs.PlayerPrefs.SetInt(HostageRescueModeLevel  +  GameR.mapManager.GetMapByIndex(mapindex).name, level);
		PreviewLabs.PlayerPrefs.Flush ();
    }
    /// <summary>
    /// Gets the zombie mode level by map.
    /// </summary>
    /// <returns>The zombie mode level.</returns>
    /// <param name="mapindex">Mapindex.</param>
    public int getZombieModeLevel(int mapindex)
    {
        return PreviewLabs.PlayerPrefs.GetInt(ZombieModeLevel  +  GameR.mapManager.GetMapByIndex(mapindex).name, 1);
    }
    /// <summary>
    /// Sets the zombie mode level by map.
    /// </summary>
    /// <param name="mapindex">Mapindex.</param>
    /// <param name="level">Level.</param>
    public void setZombieModeLevel(int mapindex, int level)
    {
        PreviewLabs.PlayerPrefs.SetInt(ZombieModeLevel  +  GameR.mapManager.GetMapByIndex(mapindex).name, level);
		PreviewLabs.PlayerPrefs.Flush ();
    }


    /// <summary>
    /// Creates the mode roles.
    /// </summary>
    public void CreateModeRoles()
    {
        // Modes not listed spawn nothing.
        switch (curMode)
        {
            case GameMode.ZombieMode:
                ZombieQModeManager.zombieQModeManager.CreateQZombies();
                break;
            case GameMode.CompetitiveMode:
                GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
                break;
            case GameMode.SniperMode:
            case GameMode.KnifeMode:
                // Knife and sniper modes first switch the player to the weapon manager's selected
                // sub gun, then spawn gangsters as competitive mode does.
                PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());
                GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
                break;
            case GameMode.EliteMode:
                EliteQModeManager.eliteQModeManager.CreateQGAndZ();
                break;
            case GameMode.HostageRescue:
                HostageRescueModeManager.hostageRescueModeManager.CreateQGangsters();
                break;
            case GameMode.BreakBomb:
                BreakBombModeManager.breakBombModeManager.CreateQGangsters();
                break;
        }
    }

}
