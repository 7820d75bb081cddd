/*
 * Shows short-lived combat overlays: enemy health bars, headshot, round and warning banners, wave
 * text, floating coin rewards, and progress bars for defusing bombs and rescuing hostages. It
 * publishes itself through the static qdt field in Awake. Most banners start a tween and schedule
 * their own hiding with Invoke. Update hides the enemy bar 2 s after the last hit and clears the
 * bar and wave text once play leaves gameplay. The two progress coroutines fill at 0.3 per second
 * and notify their target transform by message when full.
 */
using UnityEngine;
using System.Collections;

public class QDT : MonoBehaviour {
    
    public UISlider enemyBlood;
    public UISlider enemyBloodS;
    /// <summary>
    /// Time.time when the enemy health bar was last shown; Update compares against it for the
    /// 2-second hide.
    /// </summary>
    float showBloodSTime;
    bool bShowBlood = false;
    float showMsgSTime;
    bool bShowMsg = false;
    public UILabel wave;
    bool bShowWave = false;
    float showWaveSTime;
    public static QDT qdt = null;

    Vector3 moveVec3;
    Vector3 moveWave;
    Vector3 preMsgPos;
    Vector3 preMsgSPos;
    Vector3 preWavePos;

	public void ShowResult(bool bShow, bool bWin)
    {
    }

    public TweenAlpha headShot;
    public TweenPosition rounds;
    public UILabel roundCount;

    public UISlider breakBombSlider;
    public UISlider rescueHostageSlider;
    public TweenAlpha warning;
    public GameObject win;
    public GameObject lost;
    public TweenScale resultTSWin;
    public TweenScale resultTSLost;
    public UILabel coinsLabel;

    /// <summary>
    /// Resetting before Play restarts the round banner from the start on every call; it hides after
    /// 5 s.
    /// </summary>
    public void ShowRounds(string str)
    {
        rounds.gameObject.SetActive(true);
        rounds.ResetToBeginning();
        rounds.Play();
        roundCount.text = str;
        Invoke("HideRounds", 5);
    }

    void HideRounds()
    {
        rounds.gameObject.SetActive(false);
    }

    float maxY;
    float moveSpeed;

    void Awake()
    {
        qdt = this;
        moveVec3.x = moveVec3.z = 0;
        // Sizes are scaled from a 480-pixel-high reference: at 960 px high, moveVec3.y, moveSpeed
        // and maxY become 200, 200 and 600. moveWave is scaled by width over 800.
        moveVec3.y = 100 * Screen.height / 480.0f;//480.0 is orign height;

        moveWave.y = moveWave.z = 0;
        moveWave.x = 480 * Screen.width / 800.0f;

        maxY = Screen.height / 480.0f * 300f;
        moveSpeed = 100 * Screen.height / 480.0f;
    }

    public void ShowWarning()
    {
        warning.gameObject.SetActive(true);
        warning.ResetToBeginning();
        warning.Play();
        GameSoundResPlayR.gameSoundResPlayR.PlayWarning();
        Invoke("HideWarning", 4);
    }

    public void HideWarning()
    {
        warning.gameObject.SetActive(false);
    }
    
    public void ShowHeadShot()
    {
        headShot.gameObject.SetActive(true);
        headShot.Play(true);
        Invoke("HideHeadShot", 3);
    }

    void HideHeadShot()
    {
        headShot.gameObject.SetActive(false);
    }

    Transform curBreakBomb;
    /// <summary>
    /// Static timestamp that throttles the defuse sound to at most once per 2 s.
    /// </summary>
    static float defuseTime = 0;
    /// <summary>
    /// Outside gameplay, clears the enemy bars and wave text once and returns; during play, only
    /// the bar timeout is checked.
    /// </summary>
    void Update()
    {
        if(GameR.gameState != GameState.GAMEPLAY)
        {
            if(bShowBlood)
            {
                enemyBlood.gameObject.SetActiveRecursively(false);
                enemyBloodS.gameObject.SetActiveRecursively(false);
                bShowBlood = false;
            }
            if(bShowWave)
            {
                wave.gameObject.SetActiveRecursively(false);
                bShowWave = false;
            }
            return;
        }
        if(bShowBlood)
        {
            if(Time.time - showBloodSTime > 2.0f)
            {
                enemyBlood.gameObject.SetActiveRecursively(false);
                enemyBloodS.gameObject.SetActiveRecursively(false);
                bShowBlood = false;
            }
        }

    }

    /// <summary>
    /// Resets the label to the origin and restarts the rise, so a new reward replaces one still in
    /// motion.
    /// </summary>
    public void ShowCoins(int coins)
    {
        coinsLabel.gameObject.SetActive(true);
        coinsLabel.text = "+" + coins + " Coins";
        coinsLabel.transform.localPosition = Vector3.zero;

        StopCoroutine("ShowCoinsMove");
        StartCoroutine("ShowCoinsMove");
    }

    /// <summary>
    /// Rises moveSpeed * deltaTime per frame until past maxY; at 480 px high that is 100 px/s up to
    /// 300, about 3 s, and the label hides on reaching maxY.
    /// </summary>
    public IEnumerator ShowCoinsMove()
    {
        while(coinsLabel.transform.localPosition.y <= maxY)
        {
            Vector3 vec = Vector3.zero;
            vec.y = moveSpeed * Time.deltaTime;
            coinsLabel.transform.localPosition += vec;
            if (coinsLabel.transform.localPosition.y >= maxY)
                coinsLabel.gameObject.SetActive(false);
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// A value of 0 hides both bars at once without touching the timer. Otherwise the scoped bar is
    /// used while the player is in sight, the other one is hidden, and the timestamp restarts the
    /// 2-second display.
    /// </summary>
    public void showEnemyBlood(float val)
    {
        if(val == 0)
        {
            enemyBlood.gameObject.SetActiveRecursively(false);
            enemyBloodS.gameObject.SetActiveRecursively(false);
            return;
        }

        if(PlayerRManager.player.playerManager.bSight)
        {
            enemyBloodS.gameObject.SetActiveRecursively(true);
            enemyBloodS.sliderValue = val;
            enemyBlood.gameObject.SetActiveRecursively(false);

        }
        else
        {
            enemyBloodS.gameObject.SetActiveRecursively(false);
            enemyBlood.gameObject.SetActiveRecursively(true);
            enemyBlood.sliderValue = val;
        }


        showBloodSTime = Time.time;
        bShowBlood = true;
    }

    /// <summary>
    /// Flips the wave text between green and red every 0.3 s by re-invoking itself while bShowWave
    /// holds; after showWaveFinish clears it, the next tick hides the label. Any colour but green
    /// becomes green.
    /// </summary>
    public void changeColor()
    {
        if(wave.color == Color.green)
        {
            wave.color = Color.red;
        }
        else
            wave.color = Color.green;
        if(bShowWave)
            Invoke("changeColor", 0.3f);
        else
            wave.gameObject.SetActiveRecursively(false);
    }
    
    public void showWaveFinish()
    {
        bShowWave = false;
    }
    
    public void showWave(string str)
    {
        wave.text = str;
        bShowWave = true;
        wave.gameObject.SetActiveRecursively(true);
        wave.gameObject.GetComponent<UITweener>().ResetToBeginning();
        wave.gameObject.GetComponent<UITweener>().PlayForward();
        Invoke("changeColor", 0.3f);
    }

    /// <summary>
    /// Stores the bomb to notify and starts the fill; hiding stops the coroutine by name.
    /// </summary>
    public void ShowBreakBomb(bool bShow, Transform tran)
    {
        if(bShow)
        {
            curBreakBomb = tran;
            StartCoroutine("ShowBreakBombSlider");
        }
        else
        {
            breakBombSlider.gameObject.SetActive(false);
            StopCoroutine("ShowBreakBombSlider");
        }
    }

    /// <summary>
    /// Fills at 0.3 per second, so a defuse takes about 3.3 s. At full, the bar hides and "Breaked"
    /// is sent to the bomb; DontRequireReceiver means a target without that method raises no error.
    /// </summary>
    public IEnumerator ShowBreakBombSlider()
    {
        breakBombSlider.gameObject.SetActive(true);
        breakBombSlider.value = 0;
        while(breakBombSlider.value < 1.0f)
        {
            if(GameR.gameState != GameState.GAMEPLAY)
            {
                StopCoroutine("ShowBreakBombSlider");
                break;
            }
            breakBombSlider.value += 0.3f * Time.deltaTime;
            if(breakBombSlider.value >= 1.0f)
            {
                breakBombSlider.gameObject.SetActive(false);
                if(curBreakBomb != null)
                    curBreakBomb.SendMessage("Breaked",SendMessageOptions.DontRequireReceiver);
            }
            if(Time.time - defuseTime > 2.0f)
            {
                GamePlayR.gameSoundResPlay.PlayDefuse();
                defuseTime = Time.time;
            }
            yield return new WaitForEndOfFrame();
        }
    }

    public void ShowRescueHostage(bool bShow, Transform tran)
    {
        if(bShow)
        {
            curRescueHostage = tran;
            StartCoroutine("ShowRescueHostageSlider");
        }
        else
        {
            rescueHostageSlider.gameObject.SetActive(false);
            StopCoroutine("ShowRescueHostageSlider");
        }
    }
    

    /// <summary>
    /// Same fill as the bomb bar, but "Rescued" goes up the hierarchy with SendMessageUpwards, so a
    /// parent of the stored transform can receive it.
    /// </summary>
    public IEnumerator ShowRescueHostageSlider()
    {
        rescueHostageSlider.gameObject.SetActive(true);
        rescueHostageSlider.value = 0;
        while(rescueHostageSlider.value < 1.0f)
        {
            if(GameR.gameState != GameState.GAMEPLAY)
            {
                StopCoroutine("ShowRescueHostageSlider");
                break;
            }
            rescueHostageSlider.value += 0.3f * Time.deltaTime;
            if(rescueHostageSlider.value >= 1.0f)
            {
                rescueHostageSlider.gameObject.SetActive(false);
                if(curRescueHostage != null)
                    curRescueHostage.SendMessageUpwards("Rescued",SendMessageOptions.DontRequireReceiver);
            }
            yield return new WaitForEndOfFrame();
        }
    }

    Transform curRescueHostage;
    
    public TweenAlpha[] tweenAlpha;

    public void ShowBloodBrick()
    {
        // Random.Range with ints excludes the upper bound, so any overlay can be chosen; it
        // restarts only if its alpha is already at or below 0.
        TweenAlpha item = tweenAlpha[Random.Range(0,tweenAlpha.Length)];
        if(item.value <= 0)
        {
            item.ResetToBeginning();
            item.Play();
        }
    }
}
