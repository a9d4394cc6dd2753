/*
 * Four-tab role window covering role info, titles, peerage and achievements. Awake wires the close
 * button, the tabs and guide registration. RegisterEvent listens for the achievement red-dot event
 * and passes registration on to the achievement and peerage views. OnOpen refreshes the red dots
 * and then selects the role-info tab. Every tab change runs through OnTabButtonClick into a Show
 * method, and each Show method that changes content calls SetWhichViewShow. SetWhichViewShow first
 * resets every view and the currency bar, then turns on only the current tab's content. The title
 * tab attaches a separate TitleListWindow instead of toggling a child view.
 */
using System;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RoleInfoWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKRoleInfoWindow : HKUIWindowBase, HKGuideCommpant
{
    public HKUIMenuItem menuItemRoleInfo;
    public HKUIMenuItem menuItemTitle;
    public HKUIMenuItem menuItemPeerag;
    public HKUIMenuItem menuItemAchieve;
    public HKUIRoleInfoView roleInfoView;
    public HKUIAchieveView achieveView;
    public HKUIPeeragView m_peeragView;
    public HKTreaSureManager treasureManager;
    public UIButton closeGo;
    public Transform m_sencondWindowParent;

    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }

    void HKGuideCommpant.GuideClear()
    {
    }

    private void Awake()
    {
        EventDelegate.Add(closeGo.onClick, new EventDelegate.Callback(OnCloseGoClick));
        AddTabButton(menuItemRoleInfo);
        AddTabButton(menuItemTitle);
        AddTabButton(menuItemPeerag);
        AddTabButton(menuItemAchieve);
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventUpdate_AchieveRedDot, new Action<object>(CheckAchieveRedDot));
        achieveView.RegisterEvent();
        m_peeragView.RegisterEvent();
    }

    /// <summary>
    /// If currTabItem already equals menuItemRoleInfo, the early return in OnTabButtonClick skips
    /// this refresh of the role view.
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();
        CheckTips();
        CheckModuleOpen();
        OnTabButtonClick(menuItemRoleInfo);
    }

    private void CheckTips()
    {
        bool showTitleRed = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().m_showActiveRedPoint;
        HKUIMenuTool.SetItemShowRed(menuItemTitle, showTitleRed);
        HKUIMenuTool.SetItemShowRed(menuItemPeerag, HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().hasShowRedDot());
        CheckAchieveRedDot(null);
    }

    /// <summary>
    /// The default argument lets this method serve as the Action&lt;object&gt; event listener and
    /// also be called directly. Peerage is rechecked here as well, so the achievement event
    /// refreshes both dots.
    /// </summary>
    private void CheckAchieveRedDot(object o = null)
    {
        HKUIMenuTool.SetItemShowRed(menuItemAchieve, HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().isAchieveShowRedDot());
        HKUIMenuTool.SetItemShowRed(menuItemPeerag, HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().hasShowRedDot());
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // Clicking the tab that is already current does nothing, so the view is not rebuilt again.
        if (currTabItem == _menuClickItem)
        {
            return;
        }
        base.OnTabButtonClick(_menuClickItem);
        if (currTabItem == menuItemRoleInfo)
        {
            ShowRoleInfoView();
        }
        else if (currTabItem == menuItemTitle)
        {
            // Clearing the manager flag, and not only the dot, keeps the title dot off on later
            // CheckTips calls.
            HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().m_showActiveRedPoint = false;
            HKUIMenuTool.SetItemShowRed(menuItemTitle, false);
            ShowTitleView();
        }
        else if (currTabItem == menuItemPeerag)
        {
            ShowPeerageView();
        }
        else if (currTabItem == menuItemAchieve)
        {
            ShowAchieveView();
        }
    }

    private void ShowRoleInfoView()
    {
        SetWhichViewShow();
        roleInfoView.RefershData();
    }

    /// <summary>
    /// When the Title module is closed, nothing is switched. The tab is already current, but the
    /// previous tab's content stays on screen.
    /// </summary>
    private void ShowTitleView()
    {
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Title, false))
        {
            SetWhichViewShow();
        }
    }

    private void ShowPeerageView()
    {
        SetWhichViewShow();
        m_peeragView.RefershData();
    }

    private void ShowAchieveView()
    {
        SetWhichViewShow();
        achieveView.RefershData();
    }

    /// <summary>
    /// Resets everything first so no content from the previous tab survives: the role view is on,
    /// the other views are off, the title list window is closed, and the currency list is emptied.
    /// </summary>
    private void SetWhichViewShow()
    {
        roleInfoView.gameObject.SetActive(true);
        achieveView.gameObject.SetActive(false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TitleListWindow, true);
        m_peeragView.gameObject.SetActive(false);
        treasureManager.treasureDefineList.Clear();
        treasureManager.Refresh();
        if (currTabItem == menuItemRoleInfo)
        {
            roleInfoView.gameObject.SetActive(true);
        }
        else if (currTabItem == menuItemTitle)
        {
            // The title tab keeps the role view active but hides its right part, and shows the
            // attached title list in that space.
            roleInfoView.m_rightObject.SetActive(false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().Attach<HKTitleListWindow>(HKUIDefine.WindowType.TitleListWindow, this, m_sencondWindowParent, Vector3.zero);
        }
        else if (currTabItem == menuItemPeerag)
        {
            roleInfoView.gameObject.SetActive(false);
            m_peeragView.gameObject.SetActive(true);
        }
        else if (currTabItem == menuItemAchieve)
        {
            roleInfoView.gameObject.SetActive(false);
            achieveView.gameObject.SetActive(true);
            // Only the achievement tab fills the currency bar, with three currencies. Refresh runs
            // again so the new entries show.
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.achievePoint);
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
            treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
            treasureManager.Refresh();
        }
    }

    private void OnCloseGoClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RoleInfoWindow, true);
    }

    /// <summary>
    /// Removes the listener that RegisterEvent added, so the event no longer calls into this window
    /// after it is disposed.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        achieveView.Dispose();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().RemoveGlobleEventListener(this, HKDispatcherEventDefine.EventUpdate_AchieveRedDot);
    }
}
