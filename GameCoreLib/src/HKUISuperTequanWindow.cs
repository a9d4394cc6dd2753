/*
 * Modal window hosting three tabbed child windows: super privilege, privilege welfare and month
 * card. Awake wires the close button and the tabs; OnOpen requests fresh privilege info, refreshes
 * the tab red dots and shows the super privilege tab. Every tab switch closes the tracked child
 * windows before opening the chosen one through HKUIManager and lifts the tab panel above it;
 * OnClose closes them as well. The two tab red dots are recomputed on open and whenever the view
 * refresh event arrives.
 */
using UnityEngine;
using GameCoreLib;
using System.Collections.Generic;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SuperTequanWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUISuperTequanWindow : HKUIWindowBase
{
    //关闭按钮
    public UIButton btnClose;

    //菜单button
    public HKUIMenuItem menuItemSuperTequan;
    public HKUIMenuItem menuItemTequanWeal;
    public HKUIMenuItem menuItemMonthCard;

    //Tab的Panel
    public UIPanel tabTopPanel;
    //当前打开的子界面
    List<HKUIDefine.WindowType> childWindowList = new List<HKUIDefine.WindowType>();

	// Use this for initialization
	void Awake () 
	{
        EventDelegate.Add(btnClose.onClick, EventClick_CloseBtn);

        AddTabButton(menuItemSuperTequan);
        AddTabButton(menuItemTequanWeal);
        AddTabButton(menuItemMonthCard);
	}
	
	void Start () 
	{
	
	}

    public override void OnOpen()
    {
        base.OnOpen();
        // The red dots computed next use whatever privilege state is held at this moment; later
        // changes reach them through the refresh event registered in RegisterEvent.
        HKRequestManager.getInstance().RequestSuperTequanInfo();

        RefershViewData();

        // The base tab logic may keep currTabItem from an earlier opening; the tab click would then
        // return early, so the child view is reopened directly.
        if (currTabItem == menuItemSuperTequan)
            ShowSuperTequanView();
        else
            OnTabButtonClick(menuItemSuperTequan);
    }


    /// <summary>
    /// 检测红点刷新界面的直接红点
    /// </summary>
    void Check2ShowRedDot()
    {
        // The super privilege tab never gets a dot here; welfare uses the module gate plus any
        // active unclaimed row, and the month card tab asks its own manager.
        HKUIMenuTool.SetItemShowRed(menuItemTequanWeal, HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().isShowRedDotByWeal());
        HKUIMenuTool.SetItemShowRed(menuItemMonthCard, HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().isShowRedByMonthCard());
    }

    #region override functions

    protected override void RegisterEvent()
    {
        base.RegisterEvent();

        //刷新超级特权界面
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().AddGlobleEventListener<object>(this, HKDispatcherEventDefine.EventRefersh_SuperTequanView, a =>
         {
             //刷新子界面
             RefershViewData();
         });
    }

    public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
    {
        // Clicking the tab already selected does nothing, so the child window is not reopened.
        if (currTabItem == _menuClickItem)
            return;

        base.OnTabButtonClick(_menuClickItem);

        //超级特权界面
        if (_menuClickItem == menuItemSuperTequan)
        {
            ShowSuperTequanView();
        }
        //特权福利界面
        else if (_menuClickItem == menuItemTequanWeal)
        {

            ShowTequanWealView();
        }
        //月卡界面
        else if (_menuClickItem == menuItemMonthCard)
        {

            ShowMonthCardView();
        }
    }

    //刷新数据
    void RefershViewData()
    {
        Check2ShowRedDot();
    }

    //打开或显示子界面
    T OpenChildWindow<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
    {
        // Closing first empties the list, so the add below leaves it with this single type.
        CloseOtherWindow();

        if (!childWindowList.Contains(_type))
        {
            childWindowList.Add(_type);
        }

        T childWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<T>(_type, false);

        //设置层
        tabTopPanel.sortingOrder = childWindow.CurrentSortOrder + 1;

        return childWindow;
    }
    #endregion

    #region 子界面展示功能函数
    //关闭其他窗口
    void CloseOtherWindow(HKUIDefine.WindowType _keepWin = HKUIDefine.WindowType.None)
    {
        for (int i = 0; i < childWindowList.Count; i++)
        {
            // With the default None every tracked window is closed; the list is cleared even when
            // a window was kept.
            if (_keepWin == HKUIDefine.WindowType.None || childWindowList[i] != _keepWin)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(childWindowList[i]);
            }
        }

        childWindowList.Clear();
    }

    
	/// <summary>
	/// 展示超级特权界面
	/// </summary>
	void ShowSuperTequanView()
	{
		OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.TequanHuoquView);
	}

	/// <summary>
	/// 展示特权福利界面
	/// </summary>
	void ShowTequanWealView()
	{
		OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.TequanFuliView);
	}

	/// <summary>
	/// 展示月卡界面
	/// </summary>
	void ShowMonthCardView()
	{
		OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.MothCardView);
	}

   
    #endregion

    #region 事件相應函數
    /// <summary>
    /// 关闭事件
    /// </summary>
    void EventClick_CloseBtn()
    {
        // Closing goes through HKUIManager, and only while this window is still registered as
        // open.
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.SuperTequanWindow))
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SuperTequanWindow);
    }

    #endregion

    public override void OnClose()
    {
        base.OnClose();
        // Child windows are closed after the base close so none stay open without their host.
        CloseOtherWindow();
    }
}
