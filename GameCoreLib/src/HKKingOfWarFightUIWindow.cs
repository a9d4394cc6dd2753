/*
 * Runs the heads-up display for a king-of-war battle: fight clock, sign-up countdown, score,
 * players left, revive chances, and a revive tip and mask that hide themselves after a delay.
 * OnOpen resets the widgets, opens the player head window, starts the battle music after a
 * one-second wait and requests the phase times. The time reply reads the phase from the shared
 * HKKingOfWarDataManager and starts a repeating 0.1 s timer. That timer recomputes the remaining
 * seconds from Time.time and the start tick stored in the manager. The info reply refreshes the
 * counters from the same manager, and OnClose cancels every pending Invoke on this window.
 */
using GameCoreLib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType=HKUIDefine.WindowType.KingOfWarFightUI, LayerType=WindowLayerType.Permanent)]
public class HKKingOfWarFightUIWindow : HKUIWindowBase
{
    public UILabel fightTimeLabel;
    public UILabel countDownLabel;
    public UILabel readyTipLabel;
    public GameObject kaizhan;

    public UIButton minMapBtn;
    public UIButton liveBtn;
    public UILabel scoreLabel;
    public UILabel playerCountLabel;
    public UILabel reviveCountLabel;

    public GameObject reviveGo;
    public UILabel reviveTipLabel;
    public UISprite reviveMask;

    [HideInInspector]
    public HKSpriteL myHero;

    public TweenAlpha timeAlpha;

    /// <summary>
    /// Both buttons go to OnBtnClick, which tells them apart through UIButton.current.
    /// </summary>
    void Awake()
    {
        EventDelegate.Add(this.minMapBtn.onClick, OnBtnClick);
        EventDelegate.Add(this.liveBtn.onClick, OnBtnClick);

    }

    public override void OnOpen()
    {
        base.OnOpen();

        countDownLabel.gameObject.SetActive(false);
        // Passing 0 with no warning shows "0:00" and, through the zero branch of SetSceneTime,
        // also cancels any running fight timer.
        SetSceneTime(0, false);



        setPlayerData(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        FightInfoRefresh(0, 0, 0);
        // The music is started only when it is not already playing, so reopening the window does
        // not restart it.
        if (!HKAudio.IsPlaying("Sound_BGM_05"))
        {
            StartCoroutine("DelayPlayBgMusic");
        }

        // The reply arrives as Global_KingOfWar_Time_Back_Event, which is handled in
        // RegisterEvent.
        HKRequestManager.getInstance().ReqKingOfWarTime();

        reviveGo.SetActive(false);
        reviveMask.gameObject.SetActive(false);
    }

    IEnumerator DelayPlayBgMusic()
    {
        yield return new WaitForSeconds(1.0f);
        HKAudio.PlayMusic("Sound_BGM_05", 1.0f);
    }

    public override void OnClose()
    {
        base.OnClose();
        CancelInvoke();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        //获取王者纷争信息返回
        OnEvent(HKDispatcherEventDefine.Global_KingOfWar_Fight_Info_Back_Event, (obj) => {
            FightInfoRefresh(HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().fight_score,
                             HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().scene_player_num,
                             HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().reviveCount);
        });

        //获取王者纷争时间返回
        OnEvent(HKDispatcherEventDefine.Global_KingOfWar_Time_Back_Event, (obj) => {
            if (HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_type == HKCustomDefine.王者纷争计时阶段.报名倒计时)
            {
                // Cancelling first means a repeated time reply restarts the timer instead of
                // stacking a second one.
                this.CancelInvoke("UpdatePassTime_Ready");
                this.InvokeRepeating("UpdatePassTime_Ready", 0, 0.1f);
            }
            else if (HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_type == HKCustomDefine.王者纷争计时阶段.战斗倒计时)
            {
                HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().SetShortKeyState(false, string.Empty);

                // The start banner begins at double size, shrinks to normal over 0.3 s and is
                // hidden after one second.
                kaizhan.transform.localScale = new Vector3(2,2,2);
                kaizhan.gameObject.SetActive(true);
                HKAudio.Play("开战");
                TweenScale ts = TweenScale.Begin(kaizhan.gameObject, 0.3f, Vector3.one);
                vp_Timer.In(1f, delegate ()
                {
                    kaizhan.gameObject.SetActive(false);
                    this.CancelInvoke("UpdatePassTime_Fight");
                    this.InvokeRepeating("UpdatePassTime_Fight", 0, 0.1f);
                });

                // The fight clock starts at once and is restarted when the banner hides, so it
                // keeps running while the banner shows.
                this.CancelInvoke("UpdatePassTime_Fight");
                this.InvokeRepeating("UpdatePassTime_Fight", 0, 0.1f);
            }
        });
    }

    void OnBtnClick()
    {
        UIButton ub = UIButton.current;
        if (ub == liveBtn)
        {
            // In the sign-up phase, leaving on a cross-server session closes the connection and
            // starts a reconnection with 3. Otherwise event 1123 is broadcast. In any other phase,
            // a give-up request is sent.
            if (HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().time_type == HKCustomDefine.王者纷争计时阶段.报名倒计时)
            {
                if(HKTeamDefine.kuafu)
                {
                    HKNetManager.GetInstance().closeServer();
                    HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
                }
                else
                {
                    HKEventSystem.getInstance().broadcastEvent(1123, null);
                }
            }
            else
            {
                HKRequestManager.getInstance().ReqKingOfWarGiveUp();
            }
        }
        else if (ub == minMapBtn)
        {
        }
    }

    // 计时开战倒计时
    void UpdatePassTime_Fight()
    {
        // Example: with a limit of 600, a start tick of 100 and a Time.time of 165.4, the elapsed
        // time is 65.4. The remaining 534.6 floors to 534, which shows as "8:54". The warning flag
        // is set while fewer than 30 s have passed since the start tick.
        float passTime = Time.time - HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().start_fight_time_tick;
        float tempPassTime = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().fight_time_limit - passTime;
        SetSceneTime(Mathf.FloorToInt(tempPassTime), (passTime < 30));
    }

    void SetSceneTime(int tempPassTime, bool isWarning)
    {
        
        // Integer division splits 534 into 8 minutes and 54 seconds. Seconds are padded to two
        // digits; minutes are not.
        int min = tempPassTime / 60;
        int sec = tempPassTime % 60;

        string smin = (min < 10) ? "" + min : min.ToString();
        string ssec = (sec < 10) ? "0" + sec : sec.ToString();
        // Only the warning branch enables the timeAlpha tween, and only the other branch stops the
        // fight timer once the value reaches exactly zero.
        if (isWarning)
        {
            fightTimeLabel.text = string.Format("{0}:{1}".ToBlueColor(), smin, ssec);
            if (timeAlpha != null)
            {
                timeAlpha.enabled = true;
            }
        }
        else
        {
            fightTimeLabel.text = string.Format("{0}:{1}".ToBlueColor(), smin, ssec);
            if (tempPassTime == 0)
            {
                CancelInvoke("UpdatePassTime_Fight");
                HKDebug.Log("战斗结束","g","HKDEBUG");
            }
        }
    }

    // 准备中倒计时
    void UpdatePassTime_Ready()
    {
        // The remaining sign-up time is shown as bare seconds under a minute, so 45 gives "45",
        // while 125 gives "2:05".
        float passTime = Time.time - HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().sign_up_time_tick;
        float tempPassTime = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().sign_up_time_limit - passTime;
        int _passTime = Mathf.FloorToInt(tempPassTime);

        int min = _passTime / 60;
        int sec = _passTime % 60;

        string smin = (min <= 0) ? "" : min + ":";
        string ssec = (min <= 0) ? "" + sec : (sec < 10) ? "0" + sec : "" + sec;

        countDownLabel.text = smin + ssec;
        // The first tick makes the label visible and sets the ready tip once.
        if (!this.countDownLabel.gameObject.activeInHierarchy)
        {
            this.countDownLabel.gameObject.SetActive(true);
            readyTipLabel.text = "Survival Match is starting.\tPlease be ready";
        }
        // Once the floored remaining time reaches zero or below, the label is hidden and the
        // repeating timer stops.
        if (_passTime <= 0)
        {
            this.countDownLabel.gameObject.SetActive(false);
            CancelInvoke("UpdatePassTime_Ready");
        }
    }

    public void setPlayerData(HKSpriteL _myHero)
    {
        this.myHero = _myHero;
        // The head window is opened through HKUIManager and then given the same hero.
        HKPlayerHeadUIWindow playerHeadUIWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKPlayerHeadUIWindow>(HKUIDefine.WindowType.PlayerHeadUIWindow);
        playerHeadUIWindow.setPlayerData(_myHero, null, false);
    }

    public void FightInfoRefresh(int score, int playerCount, int reviveCount)
    {
        this.scoreLabel.text = string.Format("{0}", score);
        this.playerCountLabel.text = string.Format("Players left: {0}", playerCount);
        this.reviveCountLabel.text = string.Format("Revive chance left{0}", reviveCount);
    }

    public void ShowReviveTip()
    {
        // The mask is hidden first so that the tip and the mask do not show together.
        this.reviveGo.SetActive(true);
        HideReviveMask();

        reviveTipLabel.text = HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().last_killer_msg;
        // Cancelling before Invoke restarts the 5 s hide delay when the tip is shown again.
        this.CancelInvoke("HideReviveTip");
        this.Invoke("HideReviveTip", 5);
    }

    public void ShowReviveMask()
    {
        this.reviveMask.gameObject.SetActive(true);

        // Each call restarts the one-second delay, so the mask stays up one second after the last
        // call.
        this.CancelInvoke("HideReviveMask");
        this.Invoke("HideReviveMask", 1);
    }

    void HideReviveTip()
    {
        this.reviveGo.SetActive(false);
    }

    void HideReviveMask()
    {
        this.reviveMask.gameObject.SetActive(false);
    }
}
