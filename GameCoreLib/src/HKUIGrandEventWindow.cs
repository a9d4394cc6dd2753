/*
 * Runs the festival event window, where four tab buttons each switch to one of four sub-panels and
 * a countdown label ticks down once per second. Awake registers the tabs and hides every panel.
 * OnOpen fills the tab names from the event tables keyed by HKGrandEventManager's huodongID, sets
 * the red dots, selects the first tab and starts the countdown. Tab clicks pass through
 * OnTabButtonClick, which calls SetData on the chosen panel before showing it alone. The countdown
 * reschedules itself through a shared vp_Timer handle that OnClose cancels.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GameCoreLib;
using XLua;

//节日界面
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ShengDianHuoDongWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIGrandEventWindow : HKUIWindowBase
{
    //Backbutton
    public UIButton backBtn;
    //buttons
    public HKUIMenuItem libao;
    public HKUIMenuItem yanhua;
    public HKUIMenuItem jifen;
    public HKUIMenuItem chongbang;
    //倒计时
    public UILabel countDown;
    //分页节点
    public HKGrandEventPackagerUI packageUI;
    public HKGrandEventFireworksUI fireWorksUI;
    public HKGrandEventJiFenUI jifenUI;
    public HKGrandEventRankUI rankUI;

    /// <summary>
    /// Holds the four panels so ShowTargetUI can show one and hide the rest.
    /// </summary>
    [HideInInspector]
    public List<GameObject> uiList;

    private List<HKUIMenuItem> menuItems = new List<HKUIMenuItem>();

    /// <summary>
    /// Handle of the pending one-second tick. Each tick replaces it, and CloseAutoTimer sets it to
    /// null.
    /// </summary>
    private vp_Timer.Handle autoCloseHandle = new vp_Timer.Handle();

    [HideInInspector]
    public HKUIMenuItem currentTab;

    void Awake()
    {
        EventDelegate.Add(backBtn.onClick, OnWinClose);

        uiList = new List<GameObject>();
        uiList.Add(packageUI.gameObject);
        uiList.Add(fireWorksUI.gameObject);
        uiList.Add(jifenUI.gameObject);
        uiList.Add(rankUI.gameObject);

        for (int i = 0; i < uiList.Count; i++)
        {
            uiList[i].gameObject.SetActive(false);
        }

        AddTabButton(libao);
        AddTabButton(yanhua);
        AddTabButton(jifen);
        AddTabButton(chongbang);
    }

    //设置对应按钮显示名称
    private void SetName()
    {
        //活动ID
        //奖励礼包名称
        var libaoData = DataBaseManager<ActivityFestivalGiftbagManager, table_activity_festival_giftbag>.GetInstance().GetDataById(HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);
        libao.ChangeName(libaoData.name_i18n);
        //奖励焰火名称
        var fireWorksData = DataBaseManager<ActivityFestivalFirewroksManager, table_activity_festival_firewroks>.GetInstance().GetDataById(HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);
        yanhua.ChangeName(fireWorksData.name_i18n);
        //积分与排行同ID
        //奖励积分名称
        var jifenData = DataBaseManager<ActivityFestivalScoreRewardManager, table_activity_festival_score_reward>.GetInstance().GetDataById(HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);
        // The score table returns an indexable collection for the id, and the tab takes its name
        // from entry 0.
        jifen.ChangeName(jifenData[0].name_i18n);
        //排行名称
        var rankData = DataBaseManager<ActivityFestivalRankManager, table_activity_festival_rank>.GetInstance().GetDataById(HKSingletonInst<HKGrandEventManager>.GetInstance().huodongID);
        chongbang.ChangeName(rankData.name_i18n);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        //设置活动名称
        SetName();
        //设置红点
        SetRedPoint();
        //默认选中领取礼包
        SelectTabByIndex(0);
        //倒计时赋值
        ShowCountDownTime((int)HKSingletonInst<HKGrandEventManager>.GetInstance().GetCountDown());
    }
    //确定红点情况
    private void SetRedPoint()
    {
        //燃放信号
        yanhua.ShowRed(false);
        //重榜
        chongbang.ShowRed(false);
        //刷新上方 礼包和积分红点
        ReferTopRedPoint();
    }

    //刷新礼包与积分红点
    public void ReferTopRedPoint()
    {
        //领取礼包
        libao.ShowRed(HKSingletonInst<HKGrandEventManager>.GetInstance().libaoZhuangTai == 1);
        //领取积分
        jifen.ShowRed(HKSingletonInst<HKGrandEventManager>.GetInstance().IsShowJiFenRedPoint());
    }

    //倒计时
    public void ShowCountDownTime(int time)
    {
        // Each call cancels the previous handle before scheduling the next tick, so only one tick
        // is pending at a time. Example: starting at 3, the label reads 2 after one second and 1
        // after two, and it hides after three. A start of 1 or less hides it after the first
        // second.
        CloseAutoTimer();
        autoCloseHandle = new vp_Timer.Handle();
       
        //自动倒计时关闭
        vp_Timer.In(1f, () => 
        {
            if (time - 1 <= 0)
            {
                countDown.gameObject.SetActive(false);
            }
            else
            {
                countDown.gameObject.SetActive(true);
                time--;
                countDown.text = CommonTools.GetMinHoursBySecond(time);
                ShowCountDownTime(time);
            }
        }, autoCloseHandle);

    }
    //关闭看门狗计时器
    private void CloseAutoTimer()
    {
        // The handle is nulled after cancelling, so a repeated call skips the cancel.
        if (autoCloseHandle != null)
        {
            autoCloseHandle.Cancel();
            autoCloseHandle = null;
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        CloseAutoTimer();
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        // Clicking the tab that is already selected returns before SetData, so its panel is not
        // refreshed. Otherwise the old tab is deselected first.
        if (currentTab!=null)
        {
            if (currentTab == _menuClickItem)
            {
                return;
            }
            else
            {
                currentTab.ChangeSelected(false);
            }
        }

        currentTab = _menuClickItem;
        currentTab.ChangeSelected(true);

        // Each panel's SetData runs before the panel is activated.
        if (currentTab == libao)
        {
            packageUI.SetData();
            ShowTargetUI(packageUI.gameObject);
        }
        else if (currentTab == yanhua)
        {
            fireWorksUI.SetData();
            ShowTargetUI(fireWorksUI.gameObject);
        }
        else if (currentTab == jifen)
        {
            jifenUI.SetData();
            ShowTargetUI(jifenUI.gameObject);
        }
        else if (currentTab == chongbang)
        {
            rankUI.SetData();
            ShowTargetUI(rankUI.gameObject);
        }
    }

    public void ShowTargetUI(GameObject targetUI)
    {
        for (int i = 0; i < uiList.Count; i++)
        {
            // If the target is not in uiList, every panel ends up hidden.
            if (uiList[i].gameObject == targetUI)
            {
                uiList[i].gameObject.SetActive(true);
            }
            else
            {
                uiList[i].gameObject.SetActive(false);
            }
        }
    }

    private void OnWinClose()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShengDianHuoDongWindow);
    }

}
