/*
 * Main window of the seven-day target feature. It has day tabs at the bottom and category tabs on
 * top; the last top tab opens the limited shop and the others open the target reward list. OnOpen
 * numbers and wires the tabs, then selects the latest unlocked day, which in turn selects the
 * first top tab and refreshes the matching view. Red dots for both rows come from
 * HKSevenDayTargetDataManager. A global refresh event redraws whichever view is showing, and
 * OnClose resets the selected day.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SevenDayTargetWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUISevenDayTargetWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public HKUISevenDayTargetRewardView targetRewardView;
    public HKUISevenDayTargetLimitShopView limitShopView;

    //下面这2个是全局当前选中的天数编号和tab编号，为了通过HKUIManager.GetWindow从而获得
    [HideInInspector]
    public int CurrSelectedDayNum;
    [HideInInspector]
    public int CurrSelectedTabNum;

    public List<HKUISevenDayTargetTabItem> bottomTabList = new List<HKUISevenDayTargetTabItem>();//纵向界面下面的tab集合
    public List<HKUISevenDayTargetTabItem> topTabList = new List<HKUISevenDayTargetTabItem>();//横向界面上面的tab集合

    private void Start()
    {
        EventDelegate.Add(btnClose.onClick, EventClick_CloseBtn);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // SetTabsData must run first because selection compares and uses the tab Index values that
        // it assigns.
        SetTabsData();
        RefershData();
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // Refresh events that carry a SevenDayTargetViewType are routed to
        // EventCallBack_RefershView for as long as this registration lasts.
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<SevenDayTargetViewType>(this, HKDispatcherEventDefine.EventRefersh_SevenDayTargetByType, EventCallBack_RefershView);
    }

    //刷新数据
    public void RefershData()
    {
        // Selects the day tab for HasPassedDayNum, which must be between 1 and the bottom tab
        // count. For example, 3 passed days selects bottomTabList[2].
        EventClick_DayTabItem(bottomTabList[HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().HasPassedDayNum - 1]);
        RefershBottomTabsRedDot();
    }

    //设置tab的数据
    private void SetTabsData()
    {
        // Seven bottom tabs get days 1 to 7, and four top tabs get categories 1 to 4. Any other
        // count only logs a message and leaves that row unwired.
        if (bottomTabList.Count == 7)
        {
            for (int i = 0; i < bottomTabList.Count; i++)
            {
                var item = bottomTabList[i];
                item.SetData(0, i + 1);
                item.m_click = EventClick_DayTabItem;
            }
        }
        else
        {
            HKDebug.Log("bottomTabList count error !");
        }

        if (topTabList.Count == 4)
        {
            for (int i = 0; i < topTabList.Count; i++)
            {
                var item = topTabList[i];
                item.SetData(1, i + 1);
                item.m_click = EventClick_UpperTabItem;
            }
        }
        else
        {
            HKDebug.Log("topTabList count error !");
        }
    }

    //点击下方的tab项
    private void EventClick_DayTabItem(HKUISevenDayTargetTabItem _item)
    {
        // Selecting the current day again is ignored. OnClose sets the day to 0, so the first
        // selection after the window reopens is not skipped.
        if (CurrSelectedDayNum == _item.Index)
            return;

        //选中的下方的tab要小于等于玩家已经通过的天数才允许点击，否则给一个提示
        if (_item.Index > HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().HasPassedDayNum)
        {
            // For example, with 3 passed days, a click on day 5 shows a tip with 2.
            var diffDayNum = _item.Index - HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().HasPassedDayNum;
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.needXDayToClick, diffDayNum));
            return;
        }
        HKUISevenDayTargetTabTools.SetSelectedTab(bottomTabList, _item);
        CurrSelectedDayNum = _item.Index;
        DealUpperTab();
    }

    //处理上面横向的tab
    private void DealUpperTab()
    {
        // A day change always falls back to the first top tab, which also refreshes the view for
        // the new day.
        EventClick_UpperTabItem(topTabList[0]);
        SetUpperTabTitle();
        RefershTopTabsRedDot();
    }

    //设置横向tab的标题
    private void SetUpperTabTitle()
    {
        HKSevenDayTargetTopTabInfoItem tipData = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().GetTopTabInfoByDay(this.CurrSelectedDayNum);
        if (tipData != null)
        {
            // The last top tab is skipped, so the shop tab keeps its own title. TopTabNameInfo
            // keys are 1-based tab numbers, and a missing key leaves the old title in place.
            for (int i = 0; i < topTabList.Count - 1; i++)
            {
                if (tipData.TopTabNameInfo.ContainsKey(i + 1))
                {
                    topTabList[i].dayTitleText.text = tipData.TopTabNameInfo[i + 1];
                }
            }
        }
    }

    //点击横向tab项
    private void EventClick_UpperTabItem(HKUISevenDayTargetTabItem _item)
    {
        HKUISevenDayTargetTabTools.SetSelectedTab(topTabList, _item);
        // The tab number is stored before switching because SwitchTargetViewShow passes it to the
        // reward view and SetLimitShopNotShowRedDot tests it.
        CurrSelectedTabNum = _item.Index;
        SwitchTargetViewShow(_item.Index);
        SetLimitShopNotShowRedDot();
    }

    //如果要显示的是限时礼包，则切换为不显示红点
    private void SetLimitShopNotShowRedDot()
    {
        //需要特殊处理：如果当前选中天数的限时礼包的tab不显示红点了，记录该天数存储到PlayPrefs中
        if ((CurrSelectedTabNum == topTabList.Count) && topTabList[CurrSelectedTabNum - 1].isShowRedDot())
        {
            // This runs only when the last (shop) tab is selected and its dot is showing. The
            // manager records the day so the dot stays off, and then both tab rows and the
            // feature's entry dot are redrawn.
            HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().AddLimitShopCannotShowRedDot(CurrSelectedDayNum);
            RefershBottomTabsRedDot();
            RefershTopTabsRedDot();
            HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().RefershSevenDayTargetBtnRedDot();
        }
    }

    //切换显示
    private void SwitchTargetViewShow(int _upperPageIndex)
    {
        //不需要显示item的过渡动效，所以先禁用居中组件
        limitShopView.centerOnChild.enabled = false;

        // Top tabs 1 to Count-1 show the reward list for their category, and the tab numbered
        // Count shows the shop. For example, with four tabs, tab 4 opens the shop, which receives
        // -1 in place of a category.
        if (_upperPageIndex < this.topTabList.Count)
        {
            //就是目标奖励的
            targetRewardView.gameObject.SetActive(true);
            limitShopView.gameObject.SetActive(false);
            targetRewardView.RefershData(CurrSelectedDayNum, CurrSelectedTabNum);
        }
        else
        {
            targetRewardView.gameObject.SetActive(false);
            limitShopView.gameObject.SetActive(true);
            limitShopView.RefershData(CurrSelectedDayNum, -1);
        }
    }

    //刷新下方tab的红点显示
    private void RefershBottomTabsRedDot()
    {
        for (int i = 0; i < bottomTabList.Count; i++)
        {
            // Day numbers are 1-based, so list position i maps to day i + 1.
            bottomTabList[i].SetRedDot(HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().GetDayTabItemCanShowRed(i + 1));
        }
    }
    //刷新上方tab的红点显示
    private void RefershTopTabsRedDot()
    {
        for (int i = 0; i < topTabList.Count; i++)
        {
            // Category numbers are 1-based and are evaluated for the currently selected day.
            topTabList[i].SetRedDot(HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().GetDayTypeItemCanShowRed(CurrSelectedDayNum, i + 1));
        }
    }

    //关闭窗体事件
    private void EventClick_CloseBtn()
    {
        var button = UIButton.current;
        if (button == btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SevenDayTargetWindow, true);
        }
    }

    //刷新指定界面的显示
    private void EventCallBack_RefershView(SevenDayTargetViewType _viewType)
    {
        // Only views that are currently active and enabled are redrawn. The red dots of both rows
        // are redrawn in every case.
        if (targetRewardView.isActiveAndEnabled)
        {
            targetRewardView.RefershData(CurrSelectedDayNum, CurrSelectedTabNum);
        }
        if (limitShopView.isActiveAndEnabled)
        {
            limitShopView.RefershDataWhenCalled(CurrSelectedDayNum);
        }
        RefershBottomTabsRedDot();
        RefershTopTabsRedDot();
    }

    public override void OnClose()
    {
        base.OnClose();
        CurrSelectedDayNum = 0;
        if (null != targetRewardView)
        {
            targetRewardView.Dispose();
        }
    }
}
