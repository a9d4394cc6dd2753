//AssetEditor:Window
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(LayerType = WindowLayerType.ModalWindow, WindowType = HKUIDefine.WindowType.DailyGiftWindow)]
public class HKUIDailyGiftWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public List<HKUIMenuItem> tabItemList;

    /// <summary>
    /// Content panels, each tagged with its own currModuleType, which is matched against the tab's
    /// module type.
    /// </summary>
    public HKUIDailyGiftBase[] windows;

    /// <summary>
    /// Module type of the tab last opened; it holds the enum's default value until the first tab is
    /// opened.
    /// </summary>
    HKModuleDefine.moduleType currModuleType;

    /// <summary>
    /// Registers every tab and the close button once, so tabItemList and btnClose must be assigned
    /// before Awake runs.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < tabItemList.Count; i++)
        {
            AddTabButton(tabItemList[i]);
        }
        EventDelegate.Add(this.btnClose.onClick, OnBtnClick);
    }

    /// <summary>
    /// The order matters: SelectTabByOpen skips inactive tabs, so CheckModuleOpen must first decide
    /// which tabs are visible.
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        SetTitle(HKModuleDefine.moduleType.DailyGiftWindow);
        CheckModuleOpen();
        SelectTabByOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
        // Closing asks the city main manager to re-check the daily gift tip, so it reflects the
        // state after any claims.
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckDailyGiftTip();
    }

    /// <summary>
    /// Returns false when there are no tabs. Tabs of type None keep their current visibility, every
    /// other tab is shown only when IsMenuItemOpen allows it, and then the base class repositions
    /// the visible items.
    /// </summary>
    public override bool CheckModuleOpen()
    {
        if (this.tabItemList == null || this.tabItemList.Count == 0)
        {
            return false;
        }
        for (int i = 0; i < this.tabItemList.Count; i++)
        {
            HKUIMenuItem item = this.tabItemList[i];
            if (item.moduleType == HKModuleDefine.moduleType.None)
            {
                continue;
            }
            item.gameObject.SetActive(IsMenuItemOpen(item.moduleType));
        }
        return base.MenuItemsReposition();
    }

    /// <summary>
    /// A tab is open only when its module is open and its matching open-service activity is open;
    /// any other module type maps to activity None, and that lookup decides.
    /// </summary>
    bool IsMenuItemOpen(HKModuleDefine.moduleType _moduleType)
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_moduleType))
        {
            return false;
        }
        HKOpenServiceActivityDefine.type activityType = HKOpenServiceActivityDefine.type.None;
        switch (_moduleType)
        {
            case HKModuleDefine.moduleType.RechargeDay:
                activityType = HKOpenServiceActivityDefine.type.RechargeDay;
                break;
            case HKModuleDefine.moduleType.TeamRecharge:
                activityType = HKOpenServiceActivityDefine.type.TeamRecharge;
                break;
            case HKModuleDefine.moduleType.SuperExchange:
                activityType = HKOpenServiceActivityDefine.type.SuperExchange;
                break;
            case HKModuleDefine.moduleType.EveryDayBigGift:
                activityType = HKOpenServiceActivityDefine.type.EveryDayBigGift;
                break;
        }
        return HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(activityType);
    }

    //********************************
    // 按钮点击
    //********************************
    void OnBtnClick()
    {
        // One handler serves all buttons, so the clicked one is identified through
        // UIButton.current.
        UIButton obj = UIButton.current;
        if(obj == this.btnClose)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DailyGiftWindow, true);
        }
    }

    //********************************
    // 标签点击事件
    //********************************
    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        base.OnTabButtonClick(_menuClickItem);
        OnOpenWin(_menuClickItem.moduleType);
    }

    #region 打开不同的窗口
    /// <summary>
    /// Records the current type, opens every panel whose type matches and closes all the others.
    /// </summary>
    void OnOpenWin(HKModuleDefine.moduleType _currType)
    {
        currModuleType = _currType;
        for (int i = 0; i < windows.Length; i++)
        {
            HKUIDailyGiftBase _window = windows[i];
            if(_window.currModuleType == _currType)
            {
                _window.OnOpen();
            }
            else
            {
                _window.OnClose();
            }
        }
    }

    /// <summary>
    /// Updates the red dot of each visible tab and selects only the first visible one through the
    /// base class.
    /// </summary>
    public void SelectTabByOpen()
    {
        bool _isSelect = false;
        foreach(HKUIMenuItem _item in tabItemList)
        {
            if (_item.gameObject.activeSelf == false)
                continue;
            _item.ShowRed(HKDailyGiftRedManager.ShowRedByModuleType(_item.moduleType));
            if (_isSelect == false)
            {
                base.SelectTab(_item);
                _isSelect = true;
            }
        }
    }

    /// <summary>
    /// Updates only the visible tab of the given type; hidden tabs keep their old dot.
    /// </summary>
    public void ItemShowRed(HKModuleDefine.moduleType _moduleType)
    {
        foreach (HKUIMenuItem _item in tabItemList)
        {
            if (_item.gameObject.activeSelf == false)
                continue;
            if(_item.moduleType == _moduleType)
            {
                _item.ShowRed(HKDailyGiftRedManager.ShowRedByModuleType(_item.moduleType));
            }
        }
    }

    /// <summary>
    /// Refreshes for a type other than the current tab are ignored, so data changes for hidden tabs
    /// only update their red dots through ItemShowRed.
    /// </summary>
    public void RefreshAll(HKModuleDefine.moduleType _currType)
    {
          if(this.currModuleType != _currType)
        {
            return;
        }
        for (int i = 0; i < windows.Length; i++)
        {
            HKUIDailyGiftBase _window = windows[i];
            if (_window.currModuleType == _currType)
            {
                _window.OnRefresh();
            }
        }
    }

    /// <summary>
    /// Returns the first panel of that type, or null when none matches.
    /// </summary>
    public HKUIDailyGiftBase GetBaseByModuleType(HKModuleDefine.moduleType _currType)
    {
        for (int i = 0; i < windows.Length; i++)
        {
            HKUIDailyGiftBase _window = windows[i];
            if (_window.currModuleType == _currType)
            {
                return _window;
            }
        }
        return null;
    }
    #endregion
}
