/*
 * Drives the in-game HUD. It publishes itself through a static field on wake, copies counts and
 * health from the GameR managers and PlayerRManager into labels and sliders, and handles on-screen
 * buttons by the name stored in BtnClick.btnname. updatePlayData is the only place the labels are
 * rewritten, so each action here that changes a count or the selected weapon calls it afterwards.
 * Update runs every frame to blink empty icons and draw the decoy cooldown fill. ShowPlay(true)
 * reloads the cooldown lengths from the current props before that fill is meaningful. ShowTime is
 * a once-per-second coroutine that counts down timed modes and ends the game at zero.
 */
using UnityEngine;
using System.Collections;

public class PlayUI : MonoBehaviour
{
    public GameObject playUI;
    public GameObject sniperShot;

    public UISlider cameraFovS;
    public GameObject slight;
    /// <summary>
    /// Last FOV slider value, recorded in Awake and again whenever DoCameraFovS applies a new zoom.
    /// </summary>
    float preCameraFovSV;

    public UILabel gunClip;
    public UILabel medicalCount;
    public UILabel coinsCount;

    public UILabel eggCount;
    public UILabel gCount;
    public UILabel killCount;

    public UISprite medicalSS;
    public UISprite clipSS;
    public UISprite gSS;
    public UISprite eggSS;

    /// <summary>
    /// Time.time of each icon's last colour toggle; zero means that icon has never blinked, which
    /// the Blink methods use to skip resetting the colour to white.
    /// </summary>
    float ammoBlinkTime;
    float decoyBlinkTime;
    float medicalBlinkTime;
    float switchWTime;

    public GameObject egg;

    public UISlider bloodSlider;

    public UISprite eggCool;
    public UISprite gCool;
    public GameObject eggBtn;
    public GameObject snperIcon;
    /// <summary>
    /// Static, so the grenade cooldown start and length are shared and reachable without an
    /// instance; -100 keeps the elapsed time above the 10-second default at launch.
    /// </summary>
    static public float gStartCoolTime = -100;
    static public float gCoolTime = 10;

    bool bHide = false;
    public UISprite genageSprite;
    public UISprite tjWpSprite;

    public UILabel curLevel;

    /// <summary>
    /// Decoy cooldown start. With -100, Time.time minus the start is at least 100 at launch, which
    /// is above the 60-second default, so no cooldown shows and the first decoy can be thrown.
    /// </summary>
    float eggStartCoolTime = -100;
    float eggCoolTime = 60;
    /// <summary>
    /// Reciprocals of the cooldown lengths let Update multiply instead of divide; 0.017 is about
    /// 1/60 and 0.1 is 1/10, matching the defaults until ShowPlay recomputes both.
    /// </summary>
    float invEggCoolTime = 0.017f;
    float invGCoolTime = 0.1f;


    /// <summary>
    /// Index left by ShowTjWeapon's search loop; read by the RecommandWP button and by
    /// UnlockWeaponCallback.
    /// </summary>
    int curTjWeapon = 0;
    float tjWpScaleX;
    float tjWpScaleY;

    public GameObject ydPanel;

    public static PlayUI playUIScript;

	// Use this for initialization
	void Awake ()
    {
        Ads.HasPlayedGame = true;
        Ads.ads.hideAdmob();
        playUIScript = this;
        // The slider holds a 0..1 fraction mapped linearly onto fovmin..fovmax, so 0.5 gives the
        // midpoint of the range.
        preCameraFovSV = cameraFovS.sliderValue;
        GameR.fov = cameraFovS.sliderValue * (GameR.fovmax - GameR.fovmin) + GameR.fovmin;
        // The FOV slider and the sight overlay stay hidden until HideWp or the Zoom button enters
        // scope view.
        cameraFovS.gameObject.SetActive(false);
        slight.SetActive(false);
        Debug.Log(tjWpSprite);
        ydPanel.SetActive(false);
        GameR.SetGameState(GameState.GAMEPLAY);

	}

    public UILabel leftTime;

    public UILabel task;
    public UILabel taskname;

	// Update is called once per frame
	void Update ()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            PauseUI.pauseUIScript.ShowQPause();
        }
        
        BlinkMedicalIcon(medicalSS, GameR.propManager.getMedical().getCount());
        BlinkDecoyIcon(eggSS, GameR.propManager.getDecoy().getCount());
        // With the bomb slot selected, the grenade icon blinks on the grenade count; otherwise the
        // clip icon blinks on the weapon's spare clips.
        if(PlayerRManager.player.curSelectedGun == (int)GUNS.BOMB)
        {
            BlinkAmmoIcon(gSS, GameR.propManager.getCurSelectedGrenades().getCount());
        }
        else
        {
            BlinkAmmoIcon(clipSS,  GameR.weaponManager.GetCurSelectWeapon().getClips());
        }
        // Cooldown fill shrinks from 1 to 0: with a 60 s cooldown and 15 s elapsed, 1 - 15 *
        // (1/60) = 0.75. The active checks avoid toggling the object every frame.
        if(Time.time - eggStartCoolTime <= eggCoolTime)
        {
            if(!eggCool.gameObject.active)
              eggCool.gameObject.SetActiveRecursively(true);
            eggCool.fillAmount = 1 - (Time.time - eggStartCoolTime) * invEggCoolTime;
        }
        else if(eggCool.gameObject.active)
        {
            eggCool.gameObject.SetActiveRecursively(false);
        }
	}

    /// <summary>
    /// While count is 0 or less, flips the sprite between white and red at most once per 0.5 s. Any
    /// colour other than white turns red on the first flip. Once stock returns, the colour is reset
    /// to white only if the icon has blinked before.
    /// </summary>
    public void BlinkMedicalIcon(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - medicalBlinkTime > 0.5f)
            {
                medicalBlinkTime = Time.time;
                if (ss.color == Color.white)
                    ss.color = Color.red;
                else
                    ss.color = Color.white;
            }
        }
        else if (medicalBlinkTime != 0)
            ss.color = Color.white;
    }

    /// <summary>
    /// Same blink as BlinkMedicalIcon. Each variant keeps its own timestamp so the medkit, decoy
    /// and weapon icons blink independently.
    /// </summary>
    public void BlinkDecoyIcon(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - decoyBlinkTime > 0.5f)
            {
                decoyBlinkTime = Time.time;
                if (ss.color == Color.white)
                    ss.color = Color.red;
                else
                    ss.color = Color.white;
            }
        }
        else if (decoyBlinkTime != 0)
            ss.color = Color.white;
    }
    /// <summary>
    /// Both the grenade and the clip icon go through this one timestamp, so switching between them
    /// keeps the half-second cadence from whichever toggled last.
    /// </summary>
    public void BlinkAmmoIcon(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - ammoBlinkTime > 0.5f)
            {
                ammoBlinkTime = Time.time;
                if (ss.color == Color.white)
                    ss.color = Color.red;
                else
                    ss.color = Color.white;
            }
        }
        else if (ammoBlinkTime != 0)
            ss.color = Color.white;
    }

    /// <summary>
    /// Copies current weapon, prop, coin, health and mode-specific kill and task figures into the
    /// HUD, and shows or hides the sniper widgets for the selected gun.
    /// </summary>
    public void updatePlayData()
    {
        WeaponR weapon = GameR.weaponManager.GetCurSelectWeapon();
        if(weapon.bSniper)
        {
            sniperShot.SetActive(true);
        }
        else
        {
            sniperShot.SetActive(false);
        }
        if(GameR.weaponManager.getCurSelectedGun() == (int)GUNS.BOMB)
        {
            // The bomb slot has no clips of its own; its count is shown through gCount instead.
            gunClip.text = string.Empty + 0;
        }
        else
            gunClip.text = string.Empty + weapon.bullets +"/"+weapon.clips  ;
        medicalCount.text = "X" + GameR.propManager.getMedical().getCount();
        coinsCount.text = string.Empty + PlayerRManager.player.coins;
        eggCount.text = "X" + GameR.propManager.getDecoy().getCount();
        // Blood is scaled by 0.01, so 100 fills the slider and 40 gives 0.4.
        bloodSlider.sliderValue = PlayerRManager.player.blood * 0.01f;
        gCount.text = "X" + GameR.propManager.getCurSelectedGrenades().count;
        switch(GameR.modeManager.curMode)
        {
            // Competitive, Sniper and Knife fall through to one branch: kills over gangster total,
            // with the level, task and timer panels hidden.
            case GameMode.CompetitiveMode:
            case GameMode.SniperMode:

            case GameMode.KnifeMode:

                killCount.text = string.Empty + GangsterQModeManager.killedCount+ "/" + GangsterQModeManager.gangstersCount; 
                curLevel.transform.parent.gameObject.SetActive(false);
                
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(false);
                break;
            case GameMode.ZombieMode:
                
                // The kill target adds regular zombies and both boss kinds, e.g. 20 + 1 + 2 shows
                // "k/23".
                int zCount = ZombieQModeManager.zombiesCount + ZombieQModeManager.bossCount + ZombieQModeManager.mediumBossCount;  

                killCount.text = string.Empty + ZombieQModeManager.killedCount+ "/" + zCount; 
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "L" + ZombieQModeManager.curSelectLevel;
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(true);

                break;
            // Elite shows the kill count alone and leaves the task and timer panels as the
            // previous call left them.
            case GameMode.EliteMode:
                killCount.text = string.Empty + EliteQModeManager.killedCount;
                curLevel.transform.parent.gameObject.SetActive(false);
                break;
            // BreakBomb puts defused-over-required bombs in the task label while its name panel
            // stays hidden.
            case GameMode.BreakBomb:
                killCount.text = string.Empty + BreakBombModeManager.killedCount + "/" + BreakBombModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "L" + BreakBombModeManager.curSelectLevel;
                task.text = string.Empty + BreakBombModeManager.hasBreakedBombCount + "/" + BreakBombModeManager.needBreakBombCount;
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(true);
                break;
            // HostageRescue is the only mode here that sets the task name text and shows its
            // panel.
            case GameMode.HostageRescue:
                killCount.text = string.Empty + HostageRescueModeManager.killedCount + "/" + HostageRescueModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "L" + HostageRescueModeManager.curSelectLevel;
                task.text = string.Empty + HostageRescueModeManager.hasRescueHostageCount + "/" + HostageRescueModeManager.needRescueHostageCount;
                taskname.text = "Hostages:";
                taskname.transform.parent.gameObject.SetActive(true);
                leftTime.transform.parent.gameObject.SetActive(true);
                break;
        }

        if(GameR.weaponManager.isSniperCurSelectGun())
        {
            snperIcon.SetActiveRecursively(true);
        }
        else
        {
            snperIcon.SetActiveRecursively(false);
        }
        

    }

    /// <summary>
    /// Hidden from the Inspector; bCrouch is set by the Crouch button, and bSight is set by HideWp
    /// and cleared by ShowWp.
    /// </summary>
    [HideInInspector]
    public bool bReload=false;
    [HideInInspector]
    public bool bJump = false;
    [HideInInspector]
    public bool bCrouch = false;
    [HideInInspector]
    public bool bZoom = false;
    [HideInInspector]
    public bool bSight = false;
    /// <summary>
    /// Dispatches on BtnClick.btnname, which has to hold the clicked button's name before this
    /// call; a name that matches no branch does nothing.
    /// </summary>
    public void PlayBtnResponse()
    {
        string bname = BtnClick.btnname;
        Debug.Log(bname);

        if("ReloadBtn".Equals(bname))
        {
            if(PlayerRManager.playerRManager)
            {
                PlayerRManager.playerRManager.ReloadGun(true);
            }
        }
        else if("Sniper".Equals(bname))
        {
        }
        else if("Pause".Equals(bname))
        {
            PauseUI.pauseUIScript.ShowQPause();
        }
        else if("Jump".Equals(bname))
        {
            PlayerRManager.playerRManager.Jump();
        }
        else if("Crouch".Equals(bname))
        {
            // Crouch always sets bCrouch to true while bHide flips on each press.
            bCrouch = true;
            bHide = !bHide;
        }
        else if("SwitchBtn".Equals(bname))
        {
            // ShowWp runs first so switching leaves scope view, restoring FOV 60 and the gun
            // model.
            ShowWp();
            
            // From the bomb, Sniper and Knife modes return to the sub gun and other modes to the
            // main gun.
            if(GameR.weaponManager.getCurSelectedGun() == (int)GUNS.BOMB)
            {
                if(GameR.modeManager.curMode == GameMode.SniperMode || GameR.modeManager.curMode == GameMode.KnifeMode)
                    GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedSubGun());
                else
                    GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedMainGun());
            }
            else
            {
                // From a gun, Sniper and Knife modes go to the bomb, so they cycle sub gun and
                // bomb; other modes swap between main and sub gun.
                if(GameR.modeManager.curMode == GameMode.SniperMode || GameR.modeManager.curMode == GameMode.KnifeMode)
                    GameR.weaponManager.SwitchWeapon((int)GUNS.BOMB);
                else
                {
                    if(GameR.weaponManager.isMainGunCurSelectGun())
                    {
                        GameR.weaponManager.SwitchWeapon(PlayerRManager.player.curSelectedSubGun);
                    }
                    else
                    {
                        GameR.weaponManager.SwitchWeapon(PlayerRManager.player.curSelectedMainGun);
                    }
                }
            }
            updatePlayData();
            
        }
        else if("ClipCount".Equals(bname))
        {
            if(GameR.weaponManager.getCurSelectedGun() != (int)GUNS.BOMB)
            {
                WeaponR curW = GameR.weaponManager.GetCurSelectWeapon();
                // Buys 5 clips through Shop.Buy, which returns how many were granted; 0 leaves the
                // clips and the HUD untouched. UMP45 and DEAGLE clips are priced at 0.
                int price = curW.getClipPrice();
                if(GameR.weaponManager.getCurSelectedGun() == (int)GUNS.UMP45 || GameR.weaponManager.getCurSelectedGun() == (int)GUNS.DEAGLE)
                {
                    price = 0;
                }
                int count = Shop.Buy(5,price);
                if(count != 0)
                {
                    curW.setClips(curW.getClips()+count, false);
                    updatePlayData();
                }
            }
            else
            {
                // In the bomb slot the same button buys 5 grenades of the selected type instead.
                PropR curProp = GameR.propManager.getCurSelectedGrenades();
                int count = Shop.Buy(5,curProp.getPrice());

                if(count != 0)
                {
                    curProp.setCount(curProp.getCount()+count, false);
                    updatePlayData();
                }
            }

        }
        else if("MedicalBtn".Equals(bname))
        {
            PropR p = GameR.propManager.getMedical();
            PlayerR player = PlayerRManager.player;
            // With stock and blood below 100, heals 40 capped at 100 (75 becomes 115, then 100)
            // and uses one kit. At full blood it returns before updatePlayData; with no stock it
            // tries to buy 5.
            if(p.getCount() > 0)
            {
                if(player.blood >= 100)
                    return;
                GameSoundResPlayR.gameSoundResPlayR.DrinkMedkitSound();
                player.setBlood(player.blood + 40);
                if (player.blood > 100)
                    player.setBlood(100);
                p.setCount(p.getCount() - 1, false);
            }
            else
            {
                int count = Shop.Buy(5,p.getPrice());
                if(count != 0)
                {
                    p.setCount(p.getCount()+count, false);
                }
            }

            updatePlayData();
        }
        else if("GenageBtn".Equals(bname))
        {
            // First press switches to the bomb; pressing again while it is selected buys 5
            // grenades.
            if(GameR.weaponManager.getCurSelectedGun() != (int)GUNS.BOMB)
            {
                GameR.weaponManager.SwitchWeapon((int)GUNS.BOMB);

                updatePlayData();
            }
            else
            {
                PropR curProp = GameR.propManager.getCurSelectedGrenades();
                int count = Shop.Buy(5,curProp.getPrice());
                if(count != 0)
                {
                    curProp.setCount(curProp.getCount()+count, false);

                    updatePlayData();
                }

            }
        }
        else if("Decoy".Equals(bname))
        {
            PropR p = GameR.propManager.getDecoy();
            // An empty decoy stock triggers a purchase and returns, so the buying press never
            // throws.
            if(p.getCount() <= 0)
            {
                int count = Shop.Buy(5,p.getPrice());
                if(count != 0)
                {
                    p.setCount(p.getCount()+count, false);
                    updatePlayData();
                }
                return;
            }
            if(Time.time - eggStartCoolTime <= eggCoolTime)
            {
                ShowMessage.msg.showMsg(GameStringR.eCooling);
                return;
            }
             // The cooldown starts even when Egg.bHasEgg blocks the throw, in which case the count
             // is unchanged.
             eggStartCoolTime = Time.time;
            if(!Egg.bHasEgg)
            {
                Transform t = PlayerRManager.player.playerController.transform;
                Vector3 v = t.eulerAngles;
                // Pitch and roll are zeroed so the decoy spawns level, facing the player's yaw,
                // and is pushed forward with a force of 2500.
                v.z = v.x = 0;
                GameObject o = Instantiate(GameR.propManager.getDecoy().pref, t.position,Quaternion.Euler(v.x,v.y,v.z)) as GameObject;

                o.rigidbody.AddForce(o.transform.forward * 2500f);
                p.setCount(p.getCount()-1, false);
                Egg.liveTime = 10;
                updatePlayData();
            }


        }
        else if("RecommandWP".Equals(bname))
        {
            TJWpUI.tJWpUIScript.ShowRecommandWp(curTjWeapon);
        }
        else if("NewGift".Equals(bname))
        {
            NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
        }
        else if("Zoom".Equals(bname))
        {
            // DoSniper toggles the sight, and the FOV slider is then shown to match the resulting
            // bSight.
            PlayerRManager.playerRManager.DoSniper();
            if(PlayerRManager.playerRManager.bSight)
               cameraFovS.gameObject.SetActive(true);
            else
                cameraFovS.gameObject.SetActive(false);
        }
	}
    
    /// <summary>
    /// Leaves scope view: hides the FOV slider and sight overlay, clears bSight, resets the camera
    /// FOV to 60 and shows the gun model again.
    /// </summary>
    public void ShowWp()
    {
        cameraFovS.gameObject.SetActive(false);
        bSight = false;
        slight.SetActive(false);
        Camera.mainCamera.fov = 60;
        PlayerRManager.playerRManager.gunObject.SetActive(true);
    }
    
    /// <summary>
    /// Enters scope view only when not already in it and the selected gun is a sniper; the FOV is
    /// left alone here and only changes when DoCameraFovS applies the slider.
    /// </summary>
    public void HideWp()
    {
        if(bSight || !GameR.weaponManager.isSniper(PlayerRManager.player.curSelectedGun))
            return;
        cameraFovS.gameObject.SetActive(true);
        bSight = true;
        slight.SetActive(true);
        PlayerRManager.playerRManager.gunObject.SetActive(false);
    }
    
    /// <summary>
    /// Switches to the gun found by the last ShowTjWeapon, then searches again so the next unowned
    /// gun is shown.
    /// </summary>
    public void UnlockWeaponCallback()
    {
        GameR.weaponManager.SwitchWeapon(curTjWeapon);
        ShowTjWeapon();
    }
    
    public void ShowTjWeapon()
    {
        // The first gun not yet owned; the button hides once every gun is.
        for(curTjWeapon = 0; curTjWeapon < (int)GUNS.BOMB; curTjWeapon++)
        {
            WeaponR w = GameR.weaponManager.GetWeapon(curTjWeapon);
            if(!w.active)
            {
                tjWpSprite.transform.parent.gameObject.SetActive(true);
                tjWpSprite.spriteName = w.spriteName;
                return;
            }
        }
        tjWpSprite.transform.parent.gameObject.SetActive(false);
    }
    
    public void ShowPlay(bool bShow)
    {
        if(bShow)
        {
            GameR.SetGameState(GameState.GAMEPLAY);
            // ydPanel shows only while ydcount is below 2, and then hides itself after 8 s through
            // Invoke.
            if(GameR.gameManager.ydcount >= 2)
            {
                ydPanel.SetActive(false);
            }
            else
            {
                ydPanel.SetActive(true);
                Invoke("HideYDPanel", 8);
            }
            playUI.SetActive(true);
            cameraFovS.gameObject.SetActive(false);
            // Cooldown lengths come from each prop's power and their reciprocals are recomputed; a
            // power of 0 would make the float reciprocal infinite.
            eggCoolTime = GameR.propManager.getDecoy().getPower();
            gCoolTime = GameR.propManager.getCurSelectedGrenades().getPower();
            invEggCoolTime = 1 / eggCoolTime;
            invGCoolTime = 1 / gCoolTime;
            // The decoy cooldown widget is shown only in ZombieMode.
            if(GameR.modeManager.curMode == GameMode.ZombieMode)
                eggCool.transform.parent.gameObject.SetActive(true);
            else
                eggCool.transform.parent.gameObject.SetActive(false);
            ShowTjWeapon();
            updatePlayData();
        }
        else
        {
            playUI.SetActive(false);
        }
    }

    public void HideYDPanel()
    {
        ydPanel.SetActive(false);
    }

    /// <summary>
    /// Maps the 0..1 slider onto fovmin..fovmin+37 and writes it to the main camera, e.g. with
    /// fovmin 20 a value of 0.5 gives 38.5.
    /// </summary>
    public void DoCameraFovS()
    {
        GameR.fov = cameraFovS.sliderValue * 37f + GameR.fovmin;
        preCameraFovSV = cameraFovS.sliderValue;
        Camera.mainCamera.fov = GameR.fov;
    }

    /// <summary>
    /// Stopping by name before starting ensures only one ShowTime countdown runs at a time.
    /// </summary>
    public void StartShowTime()
    {

        StopCoroutine("ShowTime");
        StartCoroutine("ShowTime");
    }

    IEnumerator  ShowTime()
    {
        // Starting at 1 lets the loop run at least once. In modes without a time limit secondsLeft
        // stays 1, so the loop runs until the state leaves gameplay.
        int secondsLeft = 1;
        while(secondsLeft >= 0)
        {
            if(GameR.gameState != GameState.GAMEPLAY)
            {
                StopCoroutine("ShowTime");
                break;
            }
            switch(GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    // Remaining seconds are the limit minus the time since playTime, truncated: a
                    // limit of 120 with 30.6 s elapsed gives 89.
                    secondsLeft = (int)(BreakBombModeManager.timeLimit - (Time.time - BreakBombModeManager.playTime));
                    leftTime.text = string.Empty + secondsLeft;
                    // At 0 or below the game is marked lost and the game-over screen opens. A
                    // value of exactly 0 still passes the while check, so the loop ends only when
                    // the state leaves gameplay or the value goes negative.
                    if(secondsLeft <= 0)
                    {
                        GameR.gameManager.bGameOver = true;
                        GameR.gameManager.bWin = false;
                        OverUI.overUIScript.ShowGameOver(1);
                    }
                    break;
                case GameMode.HostageRescue:
                    secondsLeft = (int)(HostageRescueModeManager.timeLimit - (Time.time - HostageRescueModeManager.playTime));
                    leftTime.text = string.Empty + secondsLeft;
                    if(secondsLeft <= 0)
                    {
                        GameR.gameManager.bGameOver = true;
                        GameR.gameManager.bWin = false;
                        OverUI.overUIScript.ShowGameOver(1);
                    }
                    break;
                case GameMode.ZombieMode:
                    secondsLeft = (int)(ZombieQModeManager.timeLimit - (Time.time - ZombieQModeManager.playTime));
                    leftTime.text = string.Empty + secondsLeft;
                    if(secondsLeft <= 0)
                    {
                        GameR.gameManager.bGameOver = true;
                        GameR.gameManager.bWin = false;
                        OverUI.overUIScript.ShowGameOver(1);
                    }
                    break;
            }
            // Ticks once per second, so the label can lag the true time by up to one second.
            yield return new WaitForSeconds(1.0f);
        }

    }
    
}
