/*
 * Drives the in-battle HUD for the abyss battle. On open it resets the clock, binds the hero to
 * the player-head window, and fills the core HP bars and count labels from
 * HKBattleOfAbyssDataManager. Registered events re-read that manager whenever core HP, monster
 * counts or kill counts change, so no value is computed here. The fight-begin event plays a
 * banner, then starts a 0.1-second repeating timer that shows the time elapsed since the manager's
 * begin_tick; OnClose cancels it. A drop in core HP starts an alpha tween on the first bar, and
 * Update stops it two seconds after the last drop.
 */
using GameCoreLib;
using System.Collections;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BattleOfAbyssFightUIWindow, LayerType = WindowLayerType.Permanent)]
public class HKBattleOfAbyssFightUIWindow : HKUIWindowBase {
    public UILabel fightTimeLabel;
    public UILabel countDownLabel;
    public UILabel readyTipLabel;
    public GameObject kaizhan;
    public UIButton minMapBtn;
    public UIButton liveBtn;
    public UISlider coreHpBar_1;
    public UISlider coreHpBar_2;
    public UILabel killNumLabel_1;
    public UILabel killNumLabel_2;
    public UILabel soldierNumLabel_1;
    public UILabel soldierNumLabel_2;
    [HideInInspector]
    public HKSpriteL myHero;
    public TweenAlpha timeAlpha;

    /// <summary>
    /// Alpha tween found on coreHpBar_1 during the first RefreshCoreInfo call. It is disabled
    /// there, so it runs only after an HP drop.
    /// </summary>
    private TweenAlpha hp_tween;
    /// <summary>
    /// Time of the latest HP drop. Update stops the tween once more than 2 seconds have passed
    /// since it.
    /// </summary>
    private float last_tick;

    /// <summary>
    /// Both buttons share OnBtnClick, which tells them apart through UIButton.current.
    /// </summary>
    private void Awake() {
        EventDelegate.Add(minMapBtn.onClick, OnBtnClick);
        EventDelegate.Add(liveBtn.onClick, OnBtnClick);
    }
    public override void OnOpen() {
        base.OnOpen();

        countDownLabel.gameObject.SetActive(false);
        // Shows 0:00. Because the value is zero, this also cancels any UpdatePassTime_Fight still
        // repeating.
        SetSceneTime(0, false);

        setPlayerData(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero);
        RefreshCoreInfo();
        RefreshMonsterNum();
        RefreshKillNum();

        // Music starts after a one-second coroutine delay, and only if that track is not already
        // playing, so reopening the window mid-track does not restart it.
        if (!HKAudio.IsPlaying("Sound_BGM_05"))
        {
            StartCoroutine("DelayPlayBgMusic");
        }
        CommonTools.OpenHideOtherTitle(new Vector3(-285, -25, 0));
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SimpleChatWindow, false);
    }

    IEnumerator DelayPlayBgMusic()
    {
        yield return new WaitForSeconds(1);
        HKAudio.PlayMusic("Sound_BGM_05", 1);
    }

    public override void OnClose() {
        base.OnClose();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SimpleChatWindow, true);
        // Stops the repeating fight clock and any other Invoke on this behaviour.
        CancelInvoke();
    }

    protected override void RegisterEvent() {
        base.RegisterEvent();

        OnEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Core_Hp_Change_Event, (obj) => {
            RefreshCoreInfo();
        });

        OnEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Monster_Num_Change_Event, (obj) => {
            RefreshMonsterNum();
        });

        OnEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Kill_Num_Change_Event, (obj) => {
            RefreshKillNum();
        });

        OnEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Fight_Begin_Event, (obj) => {
            // At fight start the short-key state is switched off, and the banner shrinks from
            // double size down to normal over 0.3 seconds.
            HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().SetShortKeyState(false);
            kaizhan.transform.localScale = new Vector3(2, 2, 2);
            kaizhan.gameObject.SetActive(true);
            HKAudio.Play("开战");

            TweenScale.Begin(kaizhan.gameObject, 0.3f, Vector3.one);
            // After one second the banner hides and the clock starts. Cancelling first keeps a
            // repeated begin event from stacking two repeating timers.
            vp_Timer.In(1, () => {
                kaizhan.gameObject.SetActive(false);
                CancelInvoke("UpdatePassTime_Fight");
                InvokeRepeating("UpdatePassTime_Fight", 0f, 0.1f);
            });
        });
    }

    private void OnBtnClick() {
        UIButton btn = UIButton.current;

        if (btn == liveBtn) {
            HKRequestReviveManager.RequestExitCountdown();
        } else if (btn == minMapBtn) {
        }
    }

    private void UpdatePassTime_Fight() {
        // Seconds since the fight began, floored before display; for example, 125.7 s gives 125.
        float passTime = Time.time - HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().begin_tick;
        SetSceneTime(Mathf.FloorToInt(passTime));
    }

    /// <summary>
    /// Formats seconds as m:ss with the minutes unpadded. For example, 125 splits into 2 and 5 and
    /// shows as 2:05, while 600 shows as 10:00.
    /// </summary>
    private void SetSceneTime(int tempPassTime, bool isWarning = false) {
        int minite = tempPassTime / 60;
        int second = tempPassTime % 60;
        string miniteString = (minite < 10) ? string.Empty + minite : minite.ToString();
        string secondString = (second < 10) ? ("0" + second) : second.ToString();
        // Both branches write the same text; the warning branch also enables the timeAlpha blink
        // when one is assigned.
        if (isWarning) {
            fightTimeLabel.text = string.Format("{0}:{1}".ToBlueColor(), miniteString, secondString);
            if (timeAlpha != null) {
                timeAlpha.enabled = true;
            }
        } else {
            fightTimeLabel.text = string.Format("{0}:{1}".ToBlueColor(), miniteString, secondString);
            // A zero value stops the repeating clock update.
            if (tempPassTime == 0) {
                CancelInvoke("UpdatePassTime_Fight");
                HKDebug.Log("战斗结束");
            }
        }
    }

    public void setPlayerData(HKSpriteL _myHero) {
        myHero = _myHero;
        // Opens the player-head window and hands it the same hero stored here.
        HKPlayerHeadUIWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKPlayerHeadUIWindow>(HKUIDefine.WindowType.PlayerHeadUIWindow);
        window.setPlayerData(_myHero);
    }

    public void RefreshMonsterNum() {
        // kill_num_3 and kill_num_4 feed the soldier labels; this runs on the monster-count change
        // event.
        soldierNumLabel_1.text = string.Format("Killed: {0}", HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_3);
        soldierNumLabel_2.text = string.Format("I am killed: {0}", HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_4);
    }

    public void RefreshCoreInfo() {
        // Resets the bar to full alpha before deciding whether the blink tween should run.
        coreHpBar_1.alpha = 1;
        if (hp_tween == null) {
            hp_tween = coreHpBar_1.gameObject.GetComponent<TweenAlpha>();
            hp_tween.enabled = false;
        }
        // Blinks only when HP fell: the new percent must be below 1 and below the bar's current
        // value. For example, with the bar at 0.8, a new value of 0.6 starts the tween and
        // restamps last_tick, while 0.9 or 1 does not. A tween that is already running keeps
        // going; only its deadline moves.
        if (HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().hp_percent_1 < 1 && HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().hp_percent_1 < coreHpBar_1.value) {
            if (!hp_tween.enabled) {
                hp_tween.PlayForward();
            }
            Debug.Log("血条缓动----开始 ......");
            last_tick = Time.time;
        }
        // The bar values are written after the comparison, because the check needs the old value.
        coreHpBar_1.value = HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().hp_percent_1;
        coreHpBar_2.value = HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().hp_percent_2;
    }

    void Update() {
        // Checked every fifth frame. Once 2 seconds have passed since the last drop, StopHpTween
        // runs on each check, which keeps the bar at full alpha.
        if (Time.frameCount % 5 == 0) {
            if (Time.time - last_tick > 2) {
                StopHpTween();
            }
        }
    }

    void StopHpTween() {
        coreHpBar_1.alpha = 1;
        hp_tween.enabled = false;
        Debug.Log("血条缓动----停止......");
    }

    public void RefreshKillNum() {
        // kill_num_1 goes to the own-kill label and kill_num_2 to the enemy one.
        killNumLabel_1.text = string.Format("My killing: {0}", HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_1);
        killNumLabel_2.text = string.Format("Enemy's Killing: {0}", HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_2);
    }
}
