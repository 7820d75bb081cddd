using System;
using UnityEngine;
/// <summary>
/// Player r.
/// </summary>
public class PlayerR
{
    /// <summary>
    /// Saved keys for the player profile. Renaming one loses whatever was stored under the old key.
    /// </summary>
    public const string PlayerRCWin = "P.CWin";
    public const string PlayerRCLost = "P.CLost";
    public const string PlayerRCKills = "P.CKills";
    public const string PlayerRCHeadShots = "P.CHeadShots";
    public const string PlayerRGift1 = "P.Gift1";
    public const string PlayerRGift2 = "P.Gift2";
    public const string PlayerRGift3 = "P.Gift3";
    public const string rateCountStr = "P.RateCount";
    public const string killCountStr = "P.killCount";

    public const string PlayerREWin = "P.EWin";
    public const string PlayerRELost = "P.ELost";
    public const string PlayerREKills = "P.EKills";
    public const string PlayerREHeadShots = "P.EHeadShots";

    public const string PlayerRUnlockM4a1 = "P.UnlockM4a1";
    public const string PlayerRUnlockM249 = "P.UnlockM249";
    public const string PlayerRUnlockAllGuns = "P.UnlockAllGuns";

    public const string PlayerRSWin = "P.SWin";
    public const string PlayerRSLost = "P.SLost";
    public const string PlayerRSKills = "P.SKills";
    public const string PlayerRSHeadShots = "P.SHeadShots";

    public const string PlayerRKWin = "P.KWin";
    public const string PlayerRKLost = "P.KLost";
    public const string PlayerRKKills = "P.KKills";
    public const string PlayerRKHeadShots = "P.KHeadShots";

    public const string PlayerRCoins = "P.coins";
    public const string PlayerRDefense = "P.defense";
    public const string PlayerRCurSelectedGun = "P.curSelectedGun";
    public const string PlayerRCurSelectedMainGun = "P.curSelectedMainGun";
    public const string PlayerRCurSelectedSubGun = "P.curSelectedSubGun";
    public const string PlayerRLevel = "P.level";
    public const string PlayerRLevelUpgrade = "P.levelUpgrade";
    public const string PlayerRHead = "P.head";
    public const string PlayerRName = "P.name";
    public const string PlayerRPid = "P.pid";
    public const string PlayerRDevn = "P.devn";
    public const string DATA = "p.bdata";
    public bool data = true;
    /// <summary>
    /// coinssj holds coins minus coinsjm (1234), so 15000 coins is kept as 13766.
    /// </summary>
    public int coinssj = 0;
	/// <summary>
	/// defensetmp holds defense minus 3568, so a defense of 10 is kept as -3558.
	/// </summary>
	public float defensetmp = 0;                     //防御
    public int curSelectedGun;                  //当前玩家选择的武器
    public int curSelectedMainGun;              //主武器
    public int curSelectedSubGun;               //副武器
    public int shootCount = 0;
    public int shoothited = 0;
    public float moveSpeed = 0.0f;
    public float blood = 100.0f;
    public int level = 0;
    public float levelUpgrade = 0;
    public int head = 0;							//头
    public string name;							   //名字
    public string pid;								//创建时候的时间戳
    public string devn;								//机器的唯一标志码
    private int coinsjm = 1234;
	/// <summary>
	/// The C, E, S and K counters are in-memory copies of the matching "P." keys and are loaded in
	/// initPlayer.
	/// </summary>
	public int CWin;								//持久化
	public int CLost;								//持久化
	public int CKills;							   //持久化
	public int CHeadShots;						    //持久化
    public bool bGift1;
    public bool bGift2;
    public bool bGift3;
    public int rateCount;
    public int killCount;
	public int EWin; 								//持久化
	public int ELost;								//持久化
	public int EKills; 								//持久化
	public int EHeadShots; 						    //持久化
	public bool bUnlockM4a1; 							//持久化
	public bool bUnlockM249; 							//持久化
	public bool bUnlockAllGuns; 							 //持久化
	public int SWin;
	public int SLost;
	public int SKills; 
	public int SHeadShots; 
	public int KWin;      
	public int KLost;     
	public int KKills; 
	public int KHeadShots; 
    public GameObject playerController;
    public PlayerRManager playerManager;

	public float defense 
	{
		get   
		{
			return this.defensetmp + 3568f;
		}
		set  
		{
			this.defensetmp = value - 3568f;
		}
	}
	/// <summary>
	/// Before initPlayer runs, this reads 1234 because coinssj starts at 0.
	/// </summary>
	public int coins
	{
		get   
		{
			return this.coinssj+coinsjm;
		}
		set  
		{
			this.coinssj = value-coinsjm;
		}
	}

	public PlayerR()
	{
        // The manager is created before initPlayer; SetPlayerManager can replace it later.
        playerManager = new PlayerRManager();//玩家管理者
        initPlayer();
	}

    /// <summary>
    /// Adds kc to the running total and saves the new total rather than the increment.
    /// </summary>
    public void addKillCount(int kc)
    {
        killCount += kc;
        PreviewLabs.PlayerPrefs.SetInt(killCountStr, killCount);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void AddRateCount()
    {
        rateCount++;
        PreviewLabs.PlayerPrefs.SetInt(rateCountStr, rateCount);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setGift1(bool bG)
    {
        this.bGift1 = bG;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRGift1, bG);
        PreviewLabs.PlayerPrefs.Flush();
    }
    public void setGift2(bool bG)
    {
        this.bGift2 = bG;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRGift2, bG);
        PreviewLabs.PlayerPrefs.Flush();
    }
    public void setGift3(bool bG)
    {
        this.bGift3 = bG;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRGift3, bG);
        PreviewLabs.PlayerPrefs.Flush();
    }

	/// <summary>
	/// Sets the C win.
	/// </summary>
	/// <param name="CWin">C win.</param>
	public void setCWin(int CWin) 
	{
		this.CWin = CWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCWin, CWin);
		// Flush writes the change out at once, so each setter persists on its own call.
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the C lost.
	/// </summary>
	/// <param name="CLost">C lost.</param>
	public void setCLost(int CLost)
	{
		this.CLost = CLost;
		PreviewLabs.PlayerPrefs.SetInt (PlayerRCLost, CLost);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the C kills.
	/// </summary>
	/// <param name="CKills">C kills.</param>
	public void setCKills(int CKills) 
	{
		this.CKills = CKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCKills, CKills);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the C head shots.
	/// </summary>
	/// <param name="CHeadShots">C head shots.</param>
	public void setCHeadShots(int CHeadShots) 
	{
        this.CHeadShots = CHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCHeadShots, CHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
    /// <summary>
    /// Stats here are per map: each key adds "Map" and the current map index, e.g. "P.CWinMap2".
    /// These keys differ from the plain "P.CWin" keys used by setCWin and initPlayer. After this
    /// call the C fields hold this map's totals instead of the values loaded at start.
    /// </summary>
    public void setCTJ(bool bWin, int CKills, int CHeadShots)
	{
		this.CWin = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCWin + "Map"+GameR.mapManager.curMapIndex, 0);
		this.CLost = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCLost + "Map"+GameR.mapManager.curMapIndex, 0);
		this.CKills = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCKills + "Map"+GameR.mapManager.curMapIndex, 0);
		this.CHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCHeadShots+ "Map"+GameR.mapManager.curMapIndex, 0);
		if (bWin) 
		{
			// CWin and CLost here are the fields, because no parameter has those names.
			CWin++;	
		} 
			else 
		{
			CLost++;		

		}
		// The parameter CKills shadows the field, so this adds the match kills to the map total
		// just read.
		this.CKills += CKills;                            
		this.CHeadShots += CHeadShots;
		PreviewLabs.PlayerPrefs.SetInt(PlayerR.PlayerRCWin + "Map"+GameR.mapManager.curMapIndex, CWin);
		PreviewLabs.PlayerPrefs.SetInt(PlayerR.PlayerRCLost+ "Map"+GameR.mapManager.curMapIndex, CLost); 
		PreviewLabs.PlayerPrefs.SetInt(PlayerR.PlayerRCKills + "Map"+GameR.mapManager.curMapIndex, this.CKills);
		PreviewLabs.PlayerPrefs.SetInt(PlayerR.PlayerRCHeadShots + "Map"+GameR.mapManager.curMapIndex, this.CHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Loads one map's totals into the C fields without saving. Keys never written give 0.
	/// </summary>
	public void getCTJ(int mapIndex)
	{
		CWin = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCWin + "Map"+mapIndex, 0);
		CLost = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCLost + "Map"+mapIndex, 0);
		CKills = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCKills + "Map"+mapIndex, 0);
		CHeadShots = PreviewLabs.PlayerPrefs.GetInt(PlayerR.PlayerRCHeadShots + "Map"+mapIndex, 0);
	}



	/// <summary>
	/// Sets the unlock M4a1.
	/// </summary>
	public void setUnlockM4a1(bool b)
	{
		this.bUnlockM4a1 = b;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRUnlockM4a1, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the unlock M249.
	/// </summary>
	public void setUnlockM249(bool b)
	{
		this.bUnlockM249 = b;
		PreviewLabs.PlayerPrefs.SetBool(PlayerRUnlockM249, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the unlock all guns.
	/// </summary>
	public void setUnlockAllGuns(bool b)
	{
		this.bUnlockAllGuns = b;
        PreviewLabs.PlayerPrefs.SetBool(PlayerRUnlockAllGuns, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the E win.
	/// </summary>
	public void setEWin(int EWin)
	{
        this.EWin = EWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREWin, EWin);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the E lost.
	/// </summary>
	/// <param name="ELost">E lost.</param>
	public void setELost(int ELost)
	{
        this.ELost = ELost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRELost, ELost);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the E kills.
	/// </summary>
	/// <param name="EKills">E kills.</param>
	public void setEKills(int EKills)
	{
        this.EKills = EKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREKills, EKills);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the E head shots.
	/// </summary>
	/// <param name="EHeadShots">E head shots.</param>
	public void setEHeadShots(int EHeadShots)
	{
        this.EHeadShots = EHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerREHeadShots, EHeadShots);
		PreviewLabs.PlayerPrefs.Flush();
	}
    public void setETJ(bool bWin, int EKills, int EHeadShots)
	{
		// Keeps the best kill count: only a strictly higher value replaces the field and the pref.
		if (EKills>this.EKills) 
		{
			this.EKills = EKills;
			PreviewLabs.PlayerPrefs.SetInt(PlayerREKills, EKills);
		}
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Sets the S win.
	/// </summary>
	/// <param name="SWin">S win.</param>
	public void setSWin(int SWin)
	{ 
        this.SWin = SWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSWin, SWin);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the S lost.
	/// </summary>
	/// <param name="SLost">S lost.</param>
	public void setSLost(int SLost)
	{ 
        this.SLost = SLost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSLost, SLost);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the S kills.
	/// </summary>
	/// <param name="SKills">S kills.</param>
	public void setSKills(int SKills)
	{ 
        this.SKills = SKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSKills, SKills);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the S head shots.
	/// </summary>
	/// <param name="SHeadShots">S head shots.</param>
	public void setSHeadShots(int SHeadShots)
	{ 
        this.SHeadShots = SHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSHeadShots, SHeadShots);
		PreviewLabs.PlayerPrefs.Flush ();
	}
    public void setSTJ(bool bWin, int SKills, int SHeadShots)
	{
		// Adds the match to the in-memory totals and writes all four keys. The totals build on
		// whatever initPlayer loaded or earlier calls added.
		if (bWin) 
		{
			this.SWin++;
		} 
			else 
		{
			this.SLost++;

		}
		this.SKills+=SKills;
		this.SHeadShots+=SHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSWin, this.SWin);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSLost, this.SLost);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSKills, this.SKills);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRSHeadShots, this.SHeadShots);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the K win.
	/// </summary>
	/// <param name="KWin">K win.</param>
	public void setKWin(int KWin)
	{
		this.KWin = KWin;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKWin, KWin);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the K lost.
	/// </summary>
	/// <param name="KLost">K lost.</param>
	public void setKLost(int KLost) 
	{
        this.KLost = KLost;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKLost, KLost);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the K kills.
	/// </summary>
	/// <param name="KKills">K kills.</param>
	public void setKKills(int KKills)
	{
        this.KKills = KKills;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKKills, KKills);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the K head shots.
	/// </summary>
	/// <param name="KHeadShots">K head shots.</param>
	public void setKHeadShots(int KHeadShots)
	{
        this.KHeadShots = KHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKHeadShots, KHeadShots);
		PreviewLabs.PlayerPrefs.Flush ();
	}
    public void setKTJ(bool bWin, int KKills, int KHeadShots)
	{
        // Same pattern as setSTJ, using the K keys.
        if (bWin)
        {
            this.KWin++;
        }
        else
        {
            this.KLost++;
        }
        this.KKills += KKills;
        this.KHeadShots += KHeadShots;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKWin, this.KWin);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKLost, this.KLost);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKKills, this.KKills);
        PreviewLabs.PlayerPrefs.SetInt(PlayerRKHeadShots, this.KHeadShots);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the level.
	/// </summary>
	/// <param name="level">Level.</param>
	public void setLevel(int level)
	{
        this.level = level;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRLevel, level);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Gets the coins.
	/// </summary>
	/// <returns>The coins.</returns>
	public int getCoins (){
		return this.coins;
	}
	/// <summary>
	/// Sets the coins.
	/// </summary>
	/// <param name="coins">Coins.</param>
	public void setCoins(int coins)
	{
		// The pref keeps the plain amount and only the field is offset. initPlayer reads it back
		// through the property, so the offset is reapplied on load.
		this.coins = coins;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCoins, coins);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Gets the defense.
	/// </summary>
	/// <returns>The defense.</returns>
	public float getDefense()
	{
		return this.defense;
    }
	/// <summary>
	/// Sets the defense.
	/// </summary>
	/// <param name="defense">Defense.</param>
    public void setDefense(float defense)
	{
		// The pref holds the plain defense value; the property applies the 3568 offset to the
		// field.
		this.defense = defense;
        PreviewLabs.PlayerPrefs.SetFloat(PlayerRDefense, defense);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Gets the cur selected gun.
	/// </summary>
	/// <returns>The cur selected gun.</returns>
    public int getCurSelectedGun()
	{return this.curSelectedGun;}
	/// <summary>
	/// Sets the cur selected gun.
	/// </summary>
	/// <param name="curSelectedGun">Cur selected gun.</param>
	public void setCurSelectedGun( int curSelectedGun)
	{
        this.curSelectedGun = curSelectedGun;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRCurSelectedGun, curSelectedGun);
		PreviewLabs.PlayerPrefs.Flush ();
	}

	/// <summary>
	/// Gets the cur selected main gun.
	/// </summary>
	/// <returns>The cur selected main gun.</returns>
	public int getCurSelectedMainGun() 
	{
		return this.curSelectedMainGun;
	}
	/// <summary>
	/// Sets the cur selected main gun.
	/// </summary>
	/// <param name="curSelectedMainGun">Cur selected main gun.</param>
	public void setCurSelectedMainGun(int curSelectedMainGun)
	{
		this.curSelectedMainGun = curSelectedMainGun;
		PreviewLabs.PlayerPrefs.SetInt (PlayerRCurSelectedMainGun, curSelectedMainGun);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Gets the cur selected sub gun.
	/// </summary>
	/// <returns>The cur selected sub gun.</returns>
	public int getCurSelectedSubGun()
	{
		return this.curSelectedSubGun;
	}
	/// <summary>
	/// Sets the cur selected sub gun.
	/// </summary>
	/// <param name="curSelectedSubGun">Cur selected sub gun.</param>
	public void setCurSelectedSubGun(int curSelectedSubGun)
	{
		this.curSelectedSubGun = curSelectedSubGun;
		PreviewLabs.PlayerPrefs.SetInt (PlayerRCurSelectedSubGun, curSelectedSubGun);
		PreviewLabs.PlayerPrefs.Flush ();
	}



	/// <summary>
	/// Sets the level upgrade.
	/// </summary>
	/// <param name="lu">Lu.</param>
	public void setLevelUpgrade(float lu)
	{
        levelUpgrade = lu;
        PreviewLabs.PlayerPrefs.SetFloat(PlayerRLevelUpgrade, lu);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Gets the blood.
	/// </summary>
	/// <returns>The blood.</returns>
	public float getBlood()
	{
		return this.blood;
	}
	/// <summary>
	/// Sets the blood.
	/// </summary>
	/// <param name="blood">Blood.</param>
	public void setBlood(float blood)
	{
		this.blood = blood;
	}
	/// <summary>
	/// Reduces the blood.
	/// </summary>
	/// <returns>The blood.</returns>
	/// <param name="rblood">Rblood.</param>
	public float ReduceBlood(float rblood)
	{
		// There is no clamping: blood can drop below zero or rise past its starting 100. It is
		// never saved.
		this.blood -= rblood;
		return this.blood;
	}

	/// <summary>
	/// Adds the blood.
	/// </summary>
	/// <param name="ablood">Ablood.</param>
	public void AddBlood(float ablood)
	{
		this.blood += ablood;
	}
	/// <summary>
	/// Sets the player manager.
	/// </summary>
	/// <param name="pm">Pm.</param>
	public void SetPlayerManager( PlayerRManager pm ){
		this.playerManager = pm;
	}

	/// <summary>
	/// Sets the head.
	/// </summary>
	/// <param name="head">Head.</param>
    public void setHead(int head)
	{
        this.head = head;
        PreviewLabs.PlayerPrefs.SetInt(PlayerRHead, head);
		PreviewLabs.PlayerPrefs.Flush ();
	}	
	/// <summary>
	/// Sets the name.
	/// </summary>
	/// <param name="name">Name.</param>
	public void setName(string name)
	{
        this.name = name;
        PreviewLabs.PlayerPrefs.SetString(PlayerRName, name);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the pid.
	/// </summary>
	/// <param name="pid">Pid.</param>
	public void setPid(string pid)
	{
        this.pid = pid;
        PreviewLabs.PlayerPrefs.SetString(PlayerRPid, pid);
		PreviewLabs.PlayerPrefs.Flush ();
	}
	/// <summary>
	/// Sets the devn.
	/// </summary>
	/// <param name="devn">Devn.</param>
    public void setDevn(string devn)
    {
        this.devn = devn;
        PreviewLabs.PlayerPrefs.SetString(PlayerRDevn, devn);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void setData(bool bd)
    {
        this.data = bd;
        PreviewLabs.PlayerPrefs.SetBool(DATA, bd);
        PreviewLabs.PlayerPrefs.Flush();
    }

    public void initPlayer()
    {
        // Each value falls back to its default when its key is absent. A fresh profile gets 15000
        // coins, guns 3, 3 and 8, an empty name and devn, and pid "pid".
        data = PreviewLabs.PlayerPrefs.GetBool(DATA, true);
		// Assigning through the property applies the offset, so the default 15000 leaves coinssj
		// at 13766.
		coins = PreviewLabs.PlayerPrefs.GetInt(PlayerRCoins, 15000);
		defense = PreviewLabs.PlayerPrefs.GetFloat(PlayerRDefense, 0f);
        curSelectedGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedGun , (int)GUNS.UMP45);
        curSelectedMainGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedMainGun , (int)GUNS.UMP45);
        curSelectedSubGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedSubGun , (int)GUNS.DEAGLE);
        level = PreviewLabs.PlayerPrefs.GetInt(PlayerRLevel , 0);
        levelUpgrade = PreviewLabs.PlayerPrefs.GetFloat(PlayerRLevelUpgrade , 0.0f);
		// These load the plain per-mode keys, not the per-map keys that setCTJ writes.
		CWin = PreviewLabs.PlayerPrefs.GetInt (PlayerRCWin, 0);
		CLost = PreviewLabs.PlayerPrefs.GetInt (PlayerRCLost, 0);
		CKills = PreviewLabs.PlayerPrefs.GetInt (PlayerRCKills , 0);
		CHeadShots = PreviewLabs.PlayerPrefs.GetInt (PlayerRCHeadShots, 0);
		EWin = PreviewLabs.PlayerPrefs.GetInt (PlayerREWin, 0);
		ELost = PreviewLabs.PlayerPrefs.GetInt (PlayerRELost, 0);
		EKills = PreviewLabs.PlayerPrefs.GetInt (PlayerREKills, 0);
		EHeadShots = PreviewLabs.PlayerPrefs.GetInt (PlayerREHeadShots, 0);
		SWin = PreviewLabs.PlayerPrefs.GetInt (PlayerRSWin, 0);
		SLost = PreviewLabs.PlayerPrefs.GetInt (PlayerRSLost, 0);
		SKills = PreviewLabs.PlayerPrefs.GetInt (PlayerRSKills, 0);
		SHeadShots = PreviewLabs.PlayerPrefs.GetInt (PlayerRSHeadShots, 0);
		KWin = PreviewLabs.PlayerPrefs.GetInt (PlayerRKWin, 0);
		KLost = PreviewLabs.PlayerPrefs.GetInt (PlayerRKLost, 0);
		KKills = PreviewLabs.PlayerPrefs.GetInt (PlayerRKKills, 0);
		KHeadShots = PreviewLabs.PlayerPrefs.GetInt (PlayerRKHeadShots, 0);
        head = PreviewLabs.PlayerPrefs.GetInt(PlayerRHead , 0);
        name = PreviewLabs.PlayerPrefs.GetString(PlayerRName , string.Empty);
        devn = PreviewLabs.PlayerPrefs.GetString(PlayerRDevn , string.Empty);
		pid = PreviewLabs.PlayerPrefs.GetString (PlayerRPid, "pid");
		bGift1 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift1, false);
		bGift2 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift2, false);
		bGift3 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift3, false);
		rateCount = PreviewLabs.PlayerPrefs.GetInt(rateCountStr, 0);
		killCount = PreviewLabs.PlayerPrefs.GetInt(killCountStr, 0);
		bUnlockM4a1 = PreviewLabs.PlayerPrefs.GetBool(PlayerRUnlockM4a1, false);
		bUnlockM249 = PreviewLabs.PlayerPrefs.GetBool(PlayerRUnlockM249, false);
		bUnlockAllGuns = PreviewLabs.PlayerPrefs.GetBool(PlayerRUnlockAllGuns, false);
    }
}
