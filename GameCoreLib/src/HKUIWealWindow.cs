/*
 * Hosts the tabbed weal window, where each tab opens a separate child window through HKUIManager.
 * OnOpen rebuilds the tab list, adding three tabs only when their module checks pass and
 * deactivating them otherwise, then refreshes red dots and selects the first tab if the module is
 * open. Tab clicks route to OpenChildWindow, which closes earlier children, records the new type
 * in childWindowList and raises the tab strip above it. OnClose closes the recorded children and
 * clears the selected tab, and two dispatcher events keep the red dots current.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WealWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIWealWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKUIMenuItem menuItemResourceRecover;
    public HKUIMenuItem menuItemSevenDaysGift;
    public HKUIMenuItem menuItemFightPowerGift;
    public HKUIMenuItem menuItemUpgradeLevelGift;
    public HKUIMenuItem menuItemOnLineGift;
    public HKUIMenuItem menuItemEatMeatGift;
    public HKUIMenuItem SiginGift;
    public HKUIMenuItem menuItemGiftExchange;
    public UIPanel tabTopPanel;
    public UIButton closeBtn;

    /// <summary>
    /// Child window types opened from this window; OpenChildWindow adds to it and CloseOtherWindow
    /// closes every listed window and empties it.
    /// </summary>
    private List<HKUIDefine.WindowType> childWindowList = new List<HKUIDefine.WindowType>();

    /// <summary>
    /// The guide interface has empty bodies; Awake still registers this component, its GameObject
    /// and its full type name with the guide manager.
    /// </summary>
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }
    void HKGuideCommpant.GuideClear()
    {
    }
    private void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, EventClick_CloseBtn);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    public override bool CheckModuleOpen()
    {
       return base.CheckModuleOpen();
    }
    public override void OnOpen()
    {
        base.OnOpen();
        // Rebuilt on every open so the conditional tabs follow the current module state.
        AddMenuTabs();
        Check2ShowRedDot();
        // The override only delegates to the base check, so both calls give the same answer; when
        // it is false no tab is selected and no child opens.
        if (base.CheckModuleOpen())
        {
            SelectTabByIndexAfterSort(0);
        }
    }
    private void AddMenuTabs()
    {
        ClearTtabButtonList();
        AddTabButton(menuItemResourceRecover);
        // A tab that fails its check is not added and its object is deactivated, so it neither
        // shows nor takes part in selection.
        if (HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().isManualModelOpen())
        {
            AddTabButton(menuItemSevenDaysGift);
        }
        else
        {
            menuItemSevenDaysGift.gameObject.SetActive(false);
        }
        if (HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().isPowerManualModelOpen())
        {
            AddTabButton(menuItemFightPowerGift);
        }
        else
        {
            menuItemFightPowerGift.gameObject.SetActive(false);
        }

        if (HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().isUplevelManualModelOpen())
        {
            AddTabButton(menuItemUpgradeLevelGift);
        }
        else
        {
            menuItemUpgradeLevelGift.gameObject.SetActive(false);
        }
        // These four tabs are added on every open without a check.
        AddTabButton(menuItemOnLineGift);
        AddTabButton(menuItemEatMeatGift);
        AddTabButton(SiginGift);
        AddTabButton(menuItemGiftExchange);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        OnEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType, (p) =>
        {
            EventRefersh_WealViewByType((byte)p);
        });
        OnEvent(HKDispatcherEventDefine.EventRefersh_ResourceRecoverView, (p) =>
        {
            Check2ShowRedDot();
        });
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // Clicking the selected tab again returns early so its child is not closed and reopened.
        if (_menuClickItem == currTabItem)
        {
            return;
        }
        base.OnTabButtonClick(_menuClickItem);
        if (_menuClickItem == menuItemResourceRecover)
        {
            ShowResourceRecoverView();
        }
        else if (_menuClickItem == menuItemSevenDaysGift)
        {
            ShowSevenDaysGiftView();
        }
        else if (_menuClickItem == menuItemFightPowerGift)
        {
            ShowFightPowerGiftView();
        }
        else if (_menuClickItem == menuItemUpgradeLevelGift)
        {
            ShowUpgradeLevelGiftView();
        }
        else if (_menuClickItem == menuItemOnLineGift)
        {
            ShowOnLineGiftView();
        }
        else if (_menuClickItem == menuItemEatMeatGift)
        {
            ShowEatMeatView();
        }
        else if (_menuClickItem == SiginGift)
        {
            ShowSiginWin();
        }
        else if (_menuClickItem == menuItemGiftExchange)
        {
            ShowGiftExchange();
        }
    }

    T OpenChildWindow<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
    {

        // Closing earlier children first keeps at most one child open at a time.
        CloseOtherWindow();
        if (!childWindowList.Contains(_type))
        {
            childWindowList.Add(_type);
        }
        T t = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<T>(_type, false);
        // Puts the tab strip one order above the child, e.g. a child at order 50 gives the strip
        // 51, so tabs draw over it.
        tabTopPanel.sortingOrder = t.CurrentSortOrder + 1;
        return t;
    }
    void CloseOtherWindow(HKUIDefine.WindowType _keepWin = HKUIDefine.WindowType.None)
    {
        for (int i = 0; i < childWindowList.Count; i++)
        {
            // With the default None every listed window is closed; a given _keepWin is left open,
            // but the list is still cleared so it is no longer tracked.
            if (_keepWin == HKUIDefine.WindowType.None || childWindowList[i]!= _keepWin)
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(childWindowList[i]);
        }
        childWindowList.Clear();
    }
    void ShowResourceRecoverView()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.ResourceRecoverView);
    }
    void ShowSevenDaysGiftView()
    {
        HKUIWindowBase win = OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.SevenDaysGiftView);
    }
    void ShowFightPowerGiftView()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.FightPowerGiftView);
    }
    void ShowUpgradeLevelGiftView()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.UpgradeLevelGiftView);
    }
    void ShowOnLineGiftView()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.OnLineGiftView);
    }
    void ShowEatMeatView()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.EatMeatGiftView);
    }
    void ShowSiginWin()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.SignInWindow);
    }
    void ShowGiftExchange()
    {
        OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.GiftChangeView);
    }

    public void Check2ShowRedDot()
    {
        // Each tab's dot comes from its own data manager; the null checks skip unassigned tabs,
        // and the gift exchange tab gets no dot here.
        if (null != menuItemResourceRecover)
        {
            this.menuItemResourceRecover.ShowRed(HKSingletonMonoBehaviour<HKResourceRecoverDataManager>.GetInstance().canShowRedDot());
        }
        if (null != menuItemSevenDaysGift)
        {
            this.menuItemSevenDaysGift.ShowRed(HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().canShowRedDot(WealSevenGiftType.WealModel));
        }
        if (null != menuItemFightPowerGift)
        {
            this.menuItemFightPowerGift.ShowRed(HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().CanPowerShowRedDot());
        }
        if (null != menuItemUpgradeLevelGift)
        {
            this.menuItemUpgradeLevelGift.ShowRed(HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().CanUplevelShowRedDot());
        }
        if (null != menuItemOnLineGift)
        {
            this.menuItemOnLineGift.ShowRed(HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().CanShowRedDot());
        }
        if (null != menuItemEatMeatGift)
        {
            this.menuItemEatMeatGift.ShowRed(HKSingletonMonoBehaviour<HKWealEatMeatDataManager>.GetInstance().CanShowRedDot());
        }
        if (null != SiginGift)
        {
            this.SiginGift.ShowRed(HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().HasNoSignIn());
        }
    }
    /// <summary>
    /// The gift type is not used; any weal refresh recomputes all the tab dots.
    /// </summary>
    void EventRefersh_WealViewByType(byte _type)
    {
        Check2ShowRedDot();
    }
    void EventClick_CloseBtn()
    {
        // Closes this window through the UI manager by its window type.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WealWindow);
    }
    public override void OnClose()
    {
        base.OnClose();
        // Children are separate windows opened through the manager, so they must be closed here or
        // they stay open after the tab window closes.
        CloseOtherWindow();
        // With its child closed no tab stays selected, so the next open's tab opens its child again.
        base.OnTabButtonClick(null);
    }
}
