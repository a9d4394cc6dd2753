/*
 * Modal window that hosts the daily-recharge tabs; each tab item carries a module type, and each
 * sub-panel in windows is bound to one. On open it shows only the tabs whose modules are open,
 * sets their red dots, and selects the first visible tab. A tab click opens the matching panel and
 * closes the others. currModuleType records the shown tab so that RefreshAll and IsShow ignore
 * other types, and closing asks the city main manager to recheck its daily-recharge tip.
 */
using CatLib;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using XLua;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DailyRechargeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIDailyRechargeWindow : HKUIWindowBase
{
    public UIButton btnClose;

    public List<HKUIMenuItem> tabItemList;
    public HKUIDailyRechargeBase[] windows;
    HKModuleDefine.moduleType currModuleType;

    void Awake()
    {
        // Registers each tab with the base class, whose click dispatch then reaches
        // OnTabButtonClick.
        for (int i = 0; i < tabItemList.Count; i++)
        {
            AddTabButton(tabItemList[i]);
        }
        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetTitle(HKModuleDefine.moduleType.DailyRecharge_Meiriyiyuan);
        // Tab visibility must be set before SelectTabByOpen, which relies on activeSelf to choose
        // the first tab.
        CheckModuleOpen();
        SelectTabByOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDailyRechargeTip();
    }

    void OnBtnClick()
    {
        var currBtn = UIButton.current;
        if (currBtn == btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DailyRechargeWindow, true);
        }
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        OnOpenWin(_menuClickItem.moduleType);

    }

    void OnOpenWin(HKModuleDefine.moduleType _currType)
    {
        // Recorded first so that later RefreshAll and IsShow calls match this tab.
        currModuleType = _currType;
        for (int i = 0; i < windows.Length; i++)
        {
            var wd = windows[i];
            // A panel with a matching type opens; every panel with a different type is closed.
            if (wd.currModuleType == _currType)
            {
                wd.OnOpen();
                continue;
            }
            wd.OnClose();
        }
    }

    public override bool CheckModuleOpen()
    {
        if (tabItemList == null || tabItemList.Count == 0)
        {
            return false;
        }
        for (var i = 0; i < tabItemList.Count; i++)
        {
            var menuItem = tabItemList[i];
            // Tabs of type None keep whatever active state they already have.
            if (menuItem.moduleType == HKModuleDefine.moduleType.None)
            {
                continue;
            }
            menuItem.gameObject.SetActive(IsMenuItemOpen(menuItem.moduleType));
        }
        return MenuItemsReposition();
    }

    bool IsMenuItemOpen(HKModuleDefine.moduleType _moduleType)
    {
        return HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_moduleType);
    }

    public void SelectTabByOpen()
    {
        var isSelect = false;
        foreach (var item in tabItemList)
        {
            if (item.gameObject.activeSelf)
            {
                // Every visible tab has its dot refreshed, but only the first visible one in list
                // order is selected; when no tab is visible, nothing is selected.
                item.ShowRed(HKDailyRechargeRedManager.ShowRedByModuleType(item.moduleType));
                if (!isSelect)
                {
                    SelectTab(item);
                    isSelect = true;
                }
            }
        }
    }

    /// <summary>
    /// Same as the overload below, but limited to tabs of one module type.
    /// </summary>
    public void ItemShowRed(HKModuleDefine.moduleType _moduleType)
    {
        foreach (var item in tabItemList)
        {
            if (item.gameObject.activeSelf && item.moduleType == _moduleType)
            {
                item.ShowRed(HKDailyRechargeRedManager.ShowRedByModuleType(item.moduleType));
            }
        }
    }

    public void ItemShowRed()
    {
        foreach (var item in tabItemList)
        {
            if (item.gameObject.activeSelf)
            {
                item.ShowRed(HKDailyRechargeRedManager.ShowRedByModuleType(item.moduleType));
            }
        }
    }

    public void RefreshAll(HKModuleDefine.moduleType _currType)
    {
        // A refresh for a type that is not currently shown is dropped.
        if (currModuleType != _currType)
        {
            return;
        }
        for (int i = 0; i < windows.Length; i++)
        {
            var wd = windows[i];
            if (wd.currModuleType == _currType)
            {
                wd.OnRefresh();
            }
        }
    }

    public bool IsShow(HKModuleDefine.moduleType _currType)
    {
        return currModuleType == _currType;
    }

    public HKUIDailyRechargeBase GetBaseByModuleType(HKModuleDefine.moduleType _currType)
    {
        for (int i = 0; i < windows.Length; i++)
        {
            var wd = windows[i];
            if (wd.currModuleType == _currType)
            {
                return wd;
            }
        }
        // Null when no panel has that module type.
        return null;
    }
}
