/*
 * Hosts a modal window whose tab strip shows one child window at a time inside rightContent. On
 * open, each tab is shown or hidden based on whether its module and activity are available.
 * Red-dot tips are then recomputed, and the first visible tab is selected, which runs through
 * OnTabButtonClick to OpenChildWindow. OpenChildWindow closes every child recorded in
 * childWindowList before it opens and records the new one, and OnClose closes the current child
 * again. Dispatcher events refresh any open child windows and recompute tips for one tab or for
 * all of them.
 */
using GameCoreLib;
using UnityEngine;
using System;
using System.Collections.Generic;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HeFuHuoDongWindow, LayerType = WindowLayerType.ModalWindow)]
// 合服活动
public class HKHeFuHuoDongWindow : HKUIWindowBase
{

	public UIButton closeBtn; // 关闭按钮

	public UIPanel tabPanel;
	public UIGrid tabGrid;
	public GameObject rightContent;

	private List<HKUIMenuItem> tabItemList; // 页签列表
	/// <summary>
	/// Holds the window types of children opened here; CloseOtherWindow empties it, so after each
	/// OpenChildWindow it holds only the newly opened type.
	/// </summary>
	private List<HKUIDefine.WindowType> childWindowList = new List<HKUIDefine.WindowType>();



	private void Awake()
	{
		// Tabs are collected once from the hierarchy and registered with the base class;
		// CheckModuleOpen, CheckAllTips and OnOpen all iterate this list.
		tabItemList = NGUITools.FindInChildren<HKUIMenuItem>(gameObject);
		for (int i = 0; i < tabItemList.Count; i++)
		{
			AddTabButton(tabItemList[i]);
		}
		EventDelegate.Add(closeBtn.onClick, this.OnBtnClick);

		SetTitle(HKModuleDefine.moduleType.HeFuHuoDong);
	}
		
	protected override void RegisterEvent()
	{
		base.RegisterEvent();
		OnEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, (o) => 
		{
			// A null payload maps to None, which makes CheckAllTips refresh every visible tab
			// instead of a single one.
			HKModuleDefine.moduleType type = o == null ? HKModuleDefine.moduleType.None : (HKModuleDefine.moduleType)o; //玩家累充模块活动状态
			CheckAllTips (type);
		});

		OnEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_Init_Back, (o) => 
		{
			// The child window is refreshed only if one is returned, then tips are rechecked for
			// all tabs.
			HeFuLeiChongWindow window = HKUIManager.Instance.GetWindow<HeFuLeiChongWindow>(HKUIDefine.WindowType.HeFuLeiChongWindow, false);
			if (window != null)
				window.RefreshWinData();
			CheckAllTips(HKModuleDefine.moduleType.None);
		});

		OnEvent(HKDispatcherEventDefine.EventRefersh_WealOneViewByType, (o) => 
		{
			byte type = (byte)o; //合服7日礼包活动状态
			// Only a payload of 6 refreshes the gift view, but the HeFu_QiRiDengLu tab tip is
			// rechecked for any payload.
			if (type == 6) {
				HKUIHefuSevenDaysGiftView window = HKUIManager.Instance.GetWindow<HKUIHefuSevenDaysGiftView> (HKUIDefine.WindowType.HefuSevenDaysGiftView, false);
				if (window != null) {
					window.RefershData ();
				}
			}
			CheckAllTips (HKModuleDefine.moduleType.HeFu_QiRiDengLu);
		});
	}

	public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
	{
		base.OnTabButtonClick (_menuClickItem);

		// Each listed module opens one child window and then fills it, e.g. HeFu_LeiChong calls
		// ShowLeiChong; module types not listed here open nothing.
		HKModuleDefine.moduleType moduleType = _menuClickItem.moduleType;
		switch (moduleType)
		{
		case HKModuleDefine.moduleType.HeFu_QiRiDengLu:
			{
				OpenChildWindow<HKUIWindowBase>(HKUIDefine.WindowType.HefuSevenDaysGiftView, Vector3.zero);
				break;
			}
		case HKModuleDefine.moduleType.HeFu_LeiChong:
			{
				HeFuLeiChongWindow window = OpenChildWindow<HeFuLeiChongWindow>(HKUIDefine.WindowType.HeFuLeiChongWindow, Vector3.zero);
				window.ShowLeiChong();
				break;
			}
		case HKModuleDefine.moduleType.HeFu_DuiHuan:
			{
				//兑换豪礼
				HKUIHefuSuperExchangeWindow window = OpenChildWindow<HKUIHefuSuperExchangeWindow>(HKUIDefine.WindowType.HefuSuperExchangeWindow, Vector3.zero);
				window.SetData();
				break;
			}
		case HKModuleDefine.moduleType.HeFu_LianChong:
			{
				// 连充豪礼
				HKUIHefuLianChongHaoLiWindow window = OpenChildWindow<HKUIHefuLianChongHaoLiWindow>(HKUIDefine.WindowType.HefuLianChongHaoLiWindow, Vector3.zero);
				window.SetData(false);
				break;
			}
		}
	}

	private void CloseOtherWindow(HKUIDefine.WindowType _keepWin = HKUIDefine.WindowType.None)
	{
		for (int i = 0; i < childWindowList.Count; i++)
		{
			// With the default None, every recorded child is closed; the list is cleared
			// afterwards in every case.
			if (_keepWin == HKUIDefine.WindowType.None || childWindowList[i] != _keepWin)
			{
				HKUIManager.Instance.CloseWindow(childWindowList[i]);
			}
		}
		childWindowList.Clear();
	}


	private T OpenChildWindow<T>(HKUIDefine.WindowType _type, Vector3 _offSet) where T : HKUIWindowBase
	{
		// Closing first keeps a single child in rightContent, e.g. switching from HeFu_LeiChong to
		// HeFu_DuiHuan closes HeFuLeiChongWindow before HefuSuperExchangeWindow opens.
		CloseOtherWindow();
		if (!childWindowList.Contains(_type)) childWindowList.Add(_type);
		T ret = HKUIManager.Instance.OpenWindow<T>(_type);
		// Reparenting under rightContent, then setting scale to one and position to the offset,
		// places the child in the right-hand area at its authored size.
		ret.transform.parent = rightContent.transform;
		ret.transform.localScale = Vector3.one;
		ret.transform.localPosition = _offSet;
		
		// The tab panel is drawn one order above the child so the tabs stay on top, e.g. a child
		// at sort order 10 puts tabPanel at 11.
		tabPanel.sortingOrder = ret.CurrentSortOrder + 1;
		return ret;
	}

	public override void OnOpen()
	{
		base.OnOpen();
		// Visibility is set before tips and selection because CheckAllTips skips inactive tabs and
		// the loop below selects the first active one.
		CheckModuleOpen();
		CheckAllTips();

		foreach (HKUIMenuItem item in tabItemList)
		{
			if (item.gameObject.activeSelf)
			{
				SelectTab(item);
				break;
			}
		}
	}

	public override bool CheckModuleOpen()
	{
		if (tabItemList == null || tabItemList.Count == 0)
		{
			return false;
		}
		HKUIMenuItem menuItem;
		for (int i = 0; i < tabItemList.Count; i++)
		{
			menuItem = tabItemList[i];
			// Tabs without a module keep whatever active state they already have.
			if (menuItem.moduleType == HKModuleDefine.moduleType.None)
			{
				continue;
			}
			menuItem.gameObject.SetActive(IsMenuItemOpen(menuItem.moduleType));
		}
		return MenuItemsReposition();
	}

	private bool IsMenuItemOpen(HKModuleDefine.moduleType _moduleType)
	{
		// A tab needs its module open and, for the four mapped modules, the matching activity open
		// too; any other module passes on the module check alone.
		if (!HKModuleOpenDataManager.Instance.IsOpen(_moduleType)) return false;

		HKOpenServiceActivityDefine.HefuType hefuType = HKOpenServiceActivityDefine.HefuType.None;
		switch (_moduleType)
		{
		case HKModuleDefine.moduleType.HeFu_QiRiDengLu:
			hefuType = HKOpenServiceActivityDefine.HefuType.Qirilibao;
			break;
		case HKModuleDefine.moduleType.HeFu_LeiChong:
			hefuType = HKOpenServiceActivityDefine.HefuType.Leijixiaofei;
			break;
		case HKModuleDefine.moduleType.HeFu_LianChong:
			hefuType = HKOpenServiceActivityDefine.HefuType.Lianchonghaoli;
			break;
		case HKModuleDefine.moduleType.HeFu_DuiHuan:
			hefuType = HKOpenServiceActivityDefine.HefuType.SuperExchange;
			break;
		}
		
		return hefuType == HKOpenServiceActivityDefine.HefuType.None || HKHefuOpenServiceActivityDataManager.Instance.IsOpen(hefuType);
	}

	public override void OnClose()
	{
		base.OnClose();
		CloseOtherWindow();
		// Once the children are closed, HKCityMainManager rechecks its own tip for this activity.
		HKCityMainManager.Instance.CheckHeFuHuoDongTips();
	}

	private void CheckAllTips(HKModuleDefine.moduleType _type = HKModuleDefine.moduleType.None)
	{
		for (int i = 0; i < tabItemList.Count; i++)
		{
			HKUIMenuItem menuItem = tabItemList[i];
			if (!menuItem.gameObject.activeSelf)
			{
				continue;
			}
			// None refreshes every active tab; any other value refreshes only the tab for that
			// module.
			if (_type == HKModuleDefine.moduleType.None || menuItem.moduleType == _type)
			{
				switch (menuItem.moduleType)
				{
				case HKModuleDefine.moduleType.HeFu_LianChong:
					menuItem.ShowRed(HKHefuDataManager.Instance.ShowRed(HKModuleDefine.moduleType.HeFu_LianChong));
					break;
				case HKModuleDefine.moduleType.HeFu_DuiHuan:
					menuItem.ShowRed(HKHefuDataManager.Instance.ShowRedBySuperExchange());
					break;
				case HKModuleDefine.moduleType.HeFu_LeiChong:
					menuItem.ShowRed(HKHeFuHuoDongDataManager.Instance.CheckLeiChongTip ());
                    break;
				case HKModuleDefine.moduleType.HeFu_QiRiDengLu:
					{
						bool isShowHeFu = HKWealSevenDaysDataManager.Instance.canShowRedDot(WealSevenGiftType.HeFuModel);
						menuItem.ShowRed(isShowHeFu);
						break;
					}
				}
			}
		}
	}

	public void OnBtnClick()
	{
		// UIButton.current tells which button fired, and only closeBtn closes the window.
		UIButton btn = UIButton.current;
		if (btn == closeBtn)
		{
			HKUIManager.Instance.CloseWindow(HKUIDefine.WindowType.HeFuHuoDongWindow);
		}
	}
}
