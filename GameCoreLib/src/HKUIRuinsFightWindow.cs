/*
 * Drives the permanent overlay for the ruins fight scene. Five buttons share one click handler,
 * which opens the task or rank window, shows a message, asks to leave, or opens the scene tip
 * window on its reward log. External callers push data in through the public setters: remaining
 * boxes, remaining bosses or a countdown, online counts, and an optional broadcast banner. The
 * countDown and lastBoxNum fields are shared between those setters and the once-per-second
 * UpdatePassTime tick. The banner fades in, and a 4-second timer then fades it out. That timer's
 * handle is cancelled on a new broadcast and on close.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RuinsFightWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIRuinsFightWindow : HKUIWindowBase
{
    public UIButton btnTask;
    public UIButton btnRank;
    public UIButton btnBox;
    public UILabel labelLastBoxNum;
    public UILabel labelLastBossNum;
    public UILabel labelCountDownTitle;
    public UILabel labelCountDown;
    public UIButton btnMap;
    public UIButton btnReturnCity;
    public UILabel labelGuildOnlineNum;
    public UILabel labelEnemyOnlineNum;
    public TweenAlpha openTimeObj;
    public UILabel labelOpenTime;
    public List<GameObject> guideObjs;

    /// <summary>
    /// Handle of the pending 4-second fade-out timer, or null when none is pending.
    /// </summary>
    private vp_Timer.Handle vpTimeOpenTimeObj;
    /// <summary>
    /// Seconds left on the countdown; UpdatePassTime shows it and then lowers it by one on each
    /// tick.
    /// </summary>
    private int countDown;
    /// <summary>
    /// Box count currently shown, kept so ChangeGuideLastBoxNum can lower it without the caller
    /// passing it again.
    /// </summary>
    private int lastBoxNum;

    private void Awake()
    {
        // All buttons route to OnBtnClick, which tells them apart by comparing UIButton.current
        // against each field.
        EventDelegate.Add(btnTask.onClick, OnBtnClick);
        EventDelegate.Add(btnRank.onClick, OnBtnClick);
        EventDelegate.Add(btnBox.onClick, OnBtnClick);
        EventDelegate.Add(btnMap.onClick, OnBtnClick);
        EventDelegate.Add(btnReturnCity.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Online counts read "0" until SetOnlineNum supplies real values.
        labelGuildOnlineNum.text = "0";
        labelEnemyOnlineNum.text = "0";
        SetData();
        ResetBtnRed();
        SetButtonBoxRed(false);
    }

    public override void OnClose()
    {
        base.OnClose();
        // The countdown and the broadcast fade-out timer are both stopped so neither keeps
        // touching labels after close; the broadcast is hidden, as its fade-out no longer runs.
        CancelInvoke("UpdatePassTime");
        CloseVpTimeOpenTimeObj();
        openTimeObj.gameObject.SetActive(false);
    }

    private void OnBtnClick()
    {
        var target = UIButton.current;
        if (target == btnTask)
        {
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsTaskWindow);
        }
        else if (target == btnRank)
        {
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RuinsRankWindow);
        }
        else if (target == btnMap)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Lock\tStay tuned!!");
        }
        else if (target == btnReturnCity)
        {
            //引导模式时
            if (CommonTools.IsInSceneRuinsGuide())
            {
                // Under the guide, leaving the scene is refused with a tip message instead of the
                // exit request.
                HKMsgTipsTools.GetInstance().sendRoleMsg(HKI18NDefine.RuinsTitle20);
            }
            else
            {
                HKRequestReviveManager.RequestExitCountdown();
            }
        }
        else if (target == btnBox)
        {
            //引导模式时
            if (CommonTools.IsInSceneRuinsGuide())
            {
                HKMsgTipsTools.GetInstance().sendRoleMsg(HKI18NDefine.RuinsTitle19);
            }
            else
            {
                // The box button's tip marker is cleared once the reward log is opened;
                // rewardTip.OnOpen shows that panel and requests the log.
                SetButtonBoxRed(false);
                var sceneTip = HKUIManager.GetInstance().OpenWindow<HKUIRuinsSceneTip>(
                    HKUIDefine.WindowType.RuinsSceneTip);
                sceneTip.rewardTip.OnOpen();
            }
        }
    }

    /// <summary>
    /// 重设悬赏任务的红点状态
    /// </summary>
    public void ResetBtnRed()
    {
        // The task button's tip marker mirrors HKRuinsRedManager.CheckTaskRed each time this is
        // called.
        btnTask.GetComponent<HKUIButton>().IsShowTips =
            HKRuinsRedManager.GetInstance().CheckTaskRed();
    }

    /// <summary>
    /// 设置宝箱显示
    /// </summary>
    /// <param name="_show"></param>
    public void SetButtonBoxRed(bool _show)
    {
        btnBox.GetComponent<HKUIButton>().IsShowTips = _show;
    }

    private void SetData()
    {
        var isInSceneRuinsGuide = CommonTools.IsInSceneRuinsGuide();
        // guideObjs are shown outside the guide and hidden inside it.
        for (var i = 0; i < guideObjs.Count; i++) guideObjs[i].SetActive(!isInSceneRuinsGuide);
        openTimeObj.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置引导剩余宝箱数
    /// </summary>
    public void SetDataByGuide(int _lastBoxNum)
    {
        lastBoxNum = _lastBoxNum;
        SetLastBoxNum();
        // Under the guide, the countdown label shows fixed text in place of a time, and no
        // countdown is started.
        labelCountDown.gameObject.SetActive(true);
        labelCountDown.text = HKI18NDefine.RuinsTitle13;
    }

    /// <summary>
    /// 变更剩余宝箱数 仅在引导逻辑下使用
    /// </summary>
    public void ChangeGuideLastBoxNum()
    {
        // Lowers the count by one and clamps at zero, e.g. 1 -> 0 and 0 -> 0.
        lastBoxNum = lastBoxNum > 0 ? lastBoxNum - 1 : 0;
        SetLastBoxNum();
    }

    private void SetLastBoxNum()
    {
        // Counts of zero or below print as "0" in H_D53448; positive counts use H_C7E9EF, e.g. 3
        // -> "[H_C7E9EF]3[-]".
        labelLastBoxNum.text = lastBoxNum <= 0
            ? string.Format("[{0}]0[-]", HKFontColorDefine.H_D53448)
            : string.Format("[{0}]{1}[-]", HKFontColorDefine.H_C7E9EF, lastBoxNum);
    }

    /// <summary>
    /// 设置剩余boss和宝箱的显示
    /// </summary>
    /// <param name="_lastBoxNum"> 剩余宝箱数</param>
    /// <param name="_lastBossNum"> 剩余Boss数量</param>
    /// <param name="_type"> 0刷新前 1刷新时</param>
    /// <param name="_countDown"> 倒计时</param>
    /// <param name="_openTimeStr">开启boss时广播 其他为null</param>
    public void SetBoxAndBossTimeBack(int _lastBoxNum, int _lastBossNum, int _type, int _countDown, string _openTimeStr)
    {
        // Stops any running countdown first, so repeated calls never stack several repeating
        // UpdatePassTime invokes.
        CancelInvoke("UpdatePassTime");

        lastBoxNum = _lastBoxNum;
        SetLastBoxNum();

        // A boss count of -1 selects countdown mode; exactly one of the boss label and the
        // countdown label is visible.
        var isShowBoss = _lastBossNum != -1;
        labelLastBossNum.gameObject.SetActive(isShowBoss);
        labelCountDown.gameObject.SetActive(!isShowBoss);
        if (isShowBoss)
        {
            labelLastBossNum.text = _lastBossNum <= 0
                ? string.Format("[{0}]0[-]", HKFontColorDefine.H_D53448)
                : string.Format("[{0}]{1}[-]", HKFontColorDefine.H_C7E9EF, _lastBossNum);
        }
        else
        {
            // _type 0 picks RuinsTitle11 and any other value picks RuinsTitle12.
            labelCountDownTitle.text = _type == 0 ? HKI18NDefine.RuinsTitle11 : HKI18NDefine.RuinsTitle12;

            countDown = _countDown;
            // With a 0-second delay the first tick runs at once. For _countDown 3 it shows 3, 2
            // and 1 formatted, then "00:00:00" on the fourth tick, which also stops the repeat.
            if (countDown > 0)
                InvokeRepeating("UpdatePassTime", 0f, 1f);
            else
                labelCountDown.text = "00:00:00";
        }
        // The banner appears only for a non-null, non-empty string.
        if (!string.IsNullOrEmpty(_openTimeStr)) ShowOpenTimeObj(_openTimeStr);
    }

    private void UpdatePassTime()
    {
        if (countDown <= 0)
        {
            labelCountDown.text = "00:00:00";
            CancelInvoke("UpdatePassTime");
            return;
        }
        // Formats before decrementing, so the first tick shows the full value passed in.
        labelCountDown.text = CommonTools.GetMinHoursBySecond(countDown);
        countDown--;
    }

    public void SetOnlineNum(int _guildOnlineNum, int _enemyOnlineNum)
    {
        labelGuildOnlineNum.text = _guildOnlineNum.ToString();
        labelEnemyOnlineNum.text = _enemyOnlineNum.ToString();
    }

    /// <summary>
    /// 开启boss广播
    /// </summary>
    /// <param name="_openTime"></param>
    private void ShowOpenTimeObj(string _openTime)
    {
        // Fades the banner in from alpha 0 to 1, then schedules CloseOpenTimeObj 4 seconds later.
        openTimeObj.gameObject.SetActive(true);
        labelOpenTime.text = string.Format(HKI18NDefine.RuinsTitle17, _openTime);
        // Cancels an earlier pending fade-out, so a second broadcast within 4 seconds is not cut
        // short by the first one's timer.
        CloseVpTimeOpenTimeObj();
        openTimeObj.from = 0.0f;
        openTimeObj.to = 1f;
        openTimeObj.ResetToBeginning();
        openTimeObj.PlayForward();
        // Clearing onFinished drops a hide callback left by an earlier fade-out, which would
        // otherwise hide the banner when this fade-in ends.
        openTimeObj.onFinished.Clear();
        vpTimeOpenTimeObj = new vp_Timer.Handle();
        vp_Timer.In(4f, delegate { CloseOpenTimeObj(); }, vpTimeOpenTimeObj);
    }

    private void CloseOpenTimeObj()
    {
        openTimeObj.from = 1f;
        openTimeObj.to = 0.0f;
        openTimeObj.ResetToBeginning();
        openTimeObj.PlayForward();
        openTimeObj.onFinished.Clear();
        // The banner is deactivated only once the alpha tween back to 0 finishes.
        EventDelegate.Add(openTimeObj.onFinished, delegate { openTimeObj.gameObject.SetActive(false); });
    }

    private void CloseVpTimeOpenTimeObj()
    {
        // With no pending timer this does nothing, so OnClose and ShowOpenTimeObj can call it
        // freely.
        if (vpTimeOpenTimeObj != null)
        {
            vpTimeOpenTimeObj.Cancel();
            vpTimeOpenTimeObj = null;
        }
    }
}
