/*
 * Hosts a modal window whose left column of menu-item tabs switches the single child activity
 * window shown in rightContent. Awake gathers the tab items and registers them with the base
 * class. OnOpen hides tabs whose module or open-service activity is closed, refreshes their red
 * dots and selects the first visible tab. A tab click goes through OnTabButtonClick to
 * OpenChildWindow, which closes any earlier child, records the new one in childWindowList and
 * parents it under rightContent. Dispatcher events refresh the red dots of all tabs or of one tab,
 * and closing the window closes the child and asks the city main manager to recheck activity tips.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
using System.Linq;
using ElnoDex;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WonderfulActivityWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKWonderfulActivityWindow : HKUIWindowBase
{
    public UIButton closeBtn;
    public UIPanel tabPanel;
    public UIGrid tabGrid;
    public GameObject rightContent;

    /// <summary>
    /// Tab items found under this window in Awake; their list order decides which visible tab
    /// OnOpen selects.
    /// </summary>
    private List<HKUIMenuItem> tabItemList;
    /// <summary>
    /// Types of the child windows opened into rightContent; OpenChildWindow clears it before
    /// adding, so after each open it holds only the newest child.
    /// </summary>
    List<HKUIDefine.WindowType> childWindowList = new List<HKUIDefine.WindowType>();

    private void Awake()
    {
        tabItemList = NGUITools.FindInChildren<HKUIMenuItem>(gameObject);

        // Each child menu item is registered as a tab with the base class so that its clicks reach
        // OnTabButtonClick.
        for (var i = 0; i < tabItemList.Count; i++)
        {
            AddTabButton(tabItemList[i]);
        }
        EventDelegate.Add(closeBtn.onClick, OnBtnClick);
        SetTitle(HKModuleDefine.moduleType.WonderfulActivity);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, (o) => {
            // A null payload becomes None, which makes CheckAllTips refresh every visible tab
            // instead of one.
            HKModuleDefine.moduleType type = o != null ? (HKModuleDefine.moduleType)o : HKModuleDefine.moduleType.None;
            CheckAllTips(type);
        });
        OnEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_Init_Back, (o) => {
            // The child window is refreshed only if the manager already has it; tips for all tabs
            // are rechecked either way.
            var win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKLeiChongHaoLiWindow>(HKUIDefine.WindowType.WALeiChongHaoLiWindow);
            if (win != null)
                win.RefreshWinData();
            CheckAllTips();
        });
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        var moduleType = _menuClickItem.moduleType;
        // Two tabs share the WALeiChongHaoLiWindow child and pick their view after it opens; the
        // three LianChong tabs share another child and pass their module type through SetData.
        switch (moduleType)
        {
            case HKModuleDefine.moduleType.WA_LeiChongHaoLi:
                {
                    var win = OpenChildWindow<HKLeiChongHaoLiWindow>(HKUIDefine.WindowType.WALeiChongHaoLiWindow, Vector3.zero);
                    win.ShowLeiChong();
                }
                break;
            case HKModuleDefine.moduleType.WA_LeiXiaoHaoLi:
                {
                    var win = OpenChildWindow<HKLeiChongHaoLiWindow>(HKUIDefine.WindowType.WALeiChongHaoLiWindow, Vector3.zero);
                    win.ShowLeiXiao();
                }
                break;
            case HKModuleDefine.moduleType.WA_ChuJiLianChong:
                OpenLianChongHaoLiWin(_menuClickItem.moduleType);
                break;
            case HKModuleDefine.moduleType.WA_ZhongJiLianChong:
                OpenLianChongHaoLiWin(_menuClickItem.moduleType);
                break;
            case HKModuleDefine.moduleType.WA_GaoJiLianChong:
                OpenLianChongHaoLiWin(_menuClickItem.moduleType);
                break;
            case HKModuleDefine.moduleType.WA_HongBaoFanLi:
                OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.WAHongBaoFanLiWindow, Vector3.zero);
                break;
            case HKModuleDefine.moduleType.WA_XingYunChouJiang:
                OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.WAXingYunChouJiangWindow, Vector3.zero);
                break;
            case HKModuleDefine.moduleType.WA_DuoBaoKuangHuan:
                OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.WADuoBaoKuangHuanWindow, Vector3.zero);
                break;
            case HKModuleDefine.moduleType.WA_DailyRebate:
                OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.DailyRebateWindow, Vector3.zero);
                break;
        }
    }

    void OpenLianChongHaoLiWin(HKModuleDefine.moduleType _type)
    {
        var win = OpenChildWindow<HKUIWALianChongHaoLiWindow>(HKUIDefine.WindowType.WALianChongHaoLiWindow, Vector3.zero);
        if (null != win)
        {
            win.SetData(_type);
        }
    }

    void CloseOtherWindow(HKUIDefine.WindowType _keepWin = HKUIDefine.WindowType.None)
    {
        for (int i = 0; i < childWindowList.Count; i++)
        {
            // With the default None every tracked child is closed; a kept type is skipped, but the
            // list is still cleared, so the kept window is no longer tracked.
            if (_keepWin == HKUIDefine.WindowType.None || childWindowList[i] != _keepWin)
            {
                HKUIManager.GetInstance().CloseWindow(childWindowList[i], true);
            }
        }
        childWindowList.Clear();
    }

    T OpenChildWindow<T>(HKUIDefine.WindowType _type, Vector3 _offSet) where T : HKUIWindowBase
    {

        // Called without a type, so every earlier child closes before the new one opens and a tab
        // switch never leaves two panels in rightContent.
        CloseOtherWindow();
        if (!childWindowList.Contains(_type))
        {
            childWindowList.Add(_type);
        }

        var win = HKUIManager.GetInstance().OpenWindow<T>(_type);
        // Reparenting under rightContent and resetting scale and position places the child inside
        // the right area at the given offset.
        win.transform.parent = rightContent.transform;
        win.transform.localScale = Vector3.one;
        win.transform.localPosition = _offSet;
        // Setting the tab panel one above the child's sort order keeps the tab column drawn over
        // the child window.
        tabPanel.sortingOrder = win.CurrentSortOrder + 1;
        return win;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Tabs are shown or hidden first because CheckAllTips and the selection loop below both
        // skip inactive tabs.
        CheckModuleOpen();
        CheckAllTips();
        // Selects the first tab in tabItemList order that is still active; if every tab is hidden,
        // nothing is selected.
        foreach (var it in tabItemList)
        {
            if (it.gameObject.activeSelf)
            {
                SelectTab(it);
                break;
            }
        }
    }

    public override bool CheckModuleOpen()
    {
        // With no tab items there is nothing to show, so false is returned before
        // MenuItemsReposition is reached.
        if (tabItemList == null || tabItemList.Count == 0)
            return false;

        for (int i = 0; i < tabItemList.Count; i++)
        {
            HKUIMenuItem item = tabItemList[i];
            // Items with module type None keep whatever active state they already have.
            if (item.moduleType == HKModuleDefine.moduleType.None)
                continue;
            item.gameObject.SetActive(IsMenuItemOpen(item.moduleType));
        }
        return MenuItemsReposition();
    }

    bool IsMenuItemOpen(HKModuleDefine.moduleType _moduleType)
    {
        // A tab needs its module open and, where the switch below maps one, its open-service
        // activity open as well.
        if (!HKModuleOpenDataManager.GetInstance().IsOpen(_moduleType))
            return false;

        var opendServiceType = HKOpenServiceActivityDefine.type.None;
        // Types missing from this switch, such as WA_DailyRebate, keep None and pass on the module
        // check alone; WA_ChuJiLianChong, for example, shows only if its module and Lianchonghaoli
        // are both open.
        switch (_moduleType)
        {
            case HKModuleDefine.moduleType.WA_LeiChongHaoLi:
                opendServiceType = HKOpenServiceActivityDefine.type.Leijixiaofei;
                break;
            case HKModuleDefine.moduleType.WA_LeiXiaoHaoLi:
                opendServiceType = HKOpenServiceActivityDefine.type.Leijixiaofei;
                break;
            case HKModuleDefine.moduleType.WA_ChuJiLianChong:
                opendServiceType = HKOpenServiceActivityDefine.type.Lianchonghaoli;
                break;
            case HKModuleDefine.moduleType.WA_ZhongJiLianChong:
                opendServiceType = HKOpenServiceActivityDefine.type.Lianchonghaoli;
                break;
            case HKModuleDefine.moduleType.WA_GaoJiLianChong:
                opendServiceType = HKOpenServiceActivityDefine.type.Lianchonghaoli;
                break;
            case HKModuleDefine.moduleType.WA_HongBaoFanLi:
                opendServiceType = HKOpenServiceActivityDefine.type.None;
                break;
            case HKModuleDefine.moduleType.WA_XingYunChouJiang:
                opendServiceType = HKOpenServiceActivityDefine.type.None;
                break;
            case HKModuleDefine.moduleType.WA_DuoBaoKuangHuan:
                opendServiceType = HKOpenServiceActivityDefine.type.Duobaokuanghuan;
                break;
        }

        return opendServiceType == HKOpenServiceActivityDefine.type.None || HKOpenServiceActivityDataManager.GetInstance().IsOpen(opendServiceType);
    }

    public override void OnClose()
    {
        base.OnClose();
        // The child window closes together with this one before the city main screen rechecks its
        // activity tips.
        CloseOtherWindow();

        HKCityMainManager.GetInstance().CheckWonderfulActivityTips();
    }

    void CheckAllTips(HKModuleDefine.moduleType _type = HKModuleDefine.moduleType.None)
    {
        for (int i = 0; i < tabItemList.Count; i++)
        {
            var tabItem = tabItemList[i];
            if (!tabItem.gameObject.activeSelf) continue;
            // With None every active tab is updated; with a type only the matching tab is, as when
            // the lottery window reports WA_XingYunChouJiang after being opened.
            if (_type == HKModuleDefine.moduleType.None || tabItem.moduleType == _type)
            {
                switch (tabItem.moduleType)
                {
                    case HKModuleDefine.moduleType.WA_LeiChongHaoLi:
                        tabItem.ShowRed(HKWonderfulActivityDataManager.GetInstance().CheckLeiChongTip());
                        break;
                    case HKModuleDefine.moduleType.WA_LeiXiaoHaoLi:
                        tabItem.ShowRed(HKWonderfulActivityDataManager.GetInstance().CheckLeiXiaoTip());
                        break;
                    case HKModuleDefine.moduleType.WA_ChuJiLianChong:
                        tabItem.ShowRed(HKLianChongHaoLiDataManager.GetInstance().ShowRed(HKModuleDefine.moduleType.WA_ChuJiLianChong));
                        break;
                    case HKModuleDefine.moduleType.WA_ZhongJiLianChong:
                        tabItem.ShowRed(HKLianChongHaoLiDataManager.GetInstance().ShowRed(HKModuleDefine.moduleType.WA_ZhongJiLianChong));
                        break;
                    case HKModuleDefine.moduleType.WA_GaoJiLianChong:
                        tabItem.ShowRed(HKLianChongHaoLiDataManager.GetInstance().ShowRed(HKModuleDefine.moduleType.WA_GaoJiLianChong));
                        break;
                    case HKModuleDefine.moduleType.WA_HongBaoFanLi:
                        tabItem.ShowRed(HKWonderfulActivityDataManager.GetInstance().CheckHongBaoFanLiTips());
                        break;
                    case HKModuleDefine.moduleType.WA_XingYunChouJiang:
                        tabItem.ShowRed(HKWonderfulActivityDataManager.GetInstance().CheckXingYunChouJiangTips());
                        break;
                    case HKModuleDefine.moduleType.WA_DuoBaoKuangHuan:
                        tabItem.ShowRed(HKWonderfulActivityDataManager.GetInstance().CheckDuoBaoKuangHuanTips());
                        break;
                    case HKModuleDefine.moduleType.WA_DailyRebate:
                        tabItem.ShowRed(HKDailyRebateRedManager.ShowDailyRebateRedTip());
                        break;
                }
            }
        }
    }

    public void OnBtnClick()
    {
        // UIButton.current tells which registered button fired this shared handler.
        var clickBtn = UIButton.current;
        if (clickBtn == closeBtn)
        {
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.WonderfulActivityWindow, true);
        }
    }
}
