/*
 * Modal battle window with a back button, a currency bar and a tab menu. Tabs are shown or hidden
 * by module-open state, and the first visible tab is selected. Choosing the statue tab opens a
 * child window parented under childContent. Only one child is tracked: it is closed before another
 * opens and when this window closes. Closing also asks the city main manager to re-check its
 * battle tip.
 */
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.KuafuzhanWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIKuafuzhanWindow : HKUIWindowBase, HKGuideCommpant
{
	public UIButton m_backButton;
	public HKShowDescButton btnModelDes;
	public HKTreaSureManager treaSureManagerWin;
	public HKUIMenuItem[] tabItemList;
	public UIPanel tabPanel;
	public GameObject childContent;
	/// <summary>
	/// None means no child window is currently open.
	/// </summary>
	HKUIDefine.WindowType currChildWinType = HKUIDefine.WindowType.None;

	/// <summary>
	/// The guide interface callbacks are empty; the window still registers with the guide manager
	/// in Awake.
	/// </summary>
	void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
	{
	}

	void HKGuideCommpant.GuideClear()
	{
	}

	public void Awake()
	{
		EventDelegate.Add(m_backButton.onClick, new EventDelegate.Callback(OnBtnClick));
		for (int i = 0; i < tabItemList.Length; i++)
		{
			AddTabButton(tabItemList[i]);
		}

		// The currency bar list is rebuilt with gold, fenzuan and diamond before refreshing.
		treaSureManagerWin.treasureDefineList.Clear ();
		treaSureManagerWin.treasureDefineList.Add (HKTreaSureDefine.TreaSureType.Gold);
		treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treaSureManagerWin.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treaSureManagerWin.Refresh ();

		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
	}

	private void OnBtnClick()
	{
		UIButton button = UIButton.current;

		if (button == m_backButton)
		{
			// The window is closed through the UI manager rather than deactivated directly, so
			// OnClose runs.
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.KuafuzhanWindow, true);
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
		InitMenu();
	}

	public override void OnClose()
	{
		base.OnClose();
		CloseOtherWindow();

		// Runs after the child window closes, so the city tip reflects anything that changed
		// inside this window.
		HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckKuafuzhanTip();
	}

	T OpenChildWindow<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
	{
		// Any previous child is closed first, so at most one child window is tracked.
		CloseOtherWindow();
		currChildWinType = _type;

		T ret = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<T>(_type, false);
		ret.transform.parent = childContent.transform;
		ret.transform.localScale = Vector3.one;
		ret.transform.localPosition = Vector3.zero;
		// The tab panel is sorted one above the child window so the tabs draw over it.
		tabPanel.sortingOrder = ret.CurrentSortOrder + 1;
		return ret;
	}

	void CloseOtherWindow()
	{
		if (currChildWinType != HKUIDefine.WindowType.None)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(currChildWinType, true);
			currChildWinType = HKUIDefine.WindowType.None;
		}
	}
		
	public void InitMenu()
	{
		// Visibility must be updated before selection, because selection picks the first tab whose
		// GameObject is active; if none is active, nothing is selected.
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

	public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
	{
		base.OnTabButtonClick(_menuClickItem);
		// For any tab other than statues, moduleType stays None, so the title falls back to
		// Kuafuzhan and descId is left unchanged.
		HKModuleDefine.moduleType moduleType = HKModuleDefine.moduleType.None;
		switch (_menuClickItem.moduleType)
		{
			case HKModuleDefine.moduleType.Kuafuzhan_shenxiang:
				moduleType = HKModuleDefine.moduleType.Kuafuzhan_shenxiang;
				OpenChildWindow<HKUIKuafuzhanShenxiangWindow>(HKUIDefine.WindowType.KuafuzhanShenxiangWindow);
				break;
		}
		if (moduleType != HKModuleDefine.moduleType.None)
		{
			btnModelDes.descId = (int)moduleType;
			SetTitle (moduleType);
		}
		else
		{
			SetTitle (HKModuleDefine.moduleType.Kuafuzhan);
		}
	}

	public override bool CheckModuleOpen()
	{
		// With no tabs, the method returns false without repositioning.
		if (tabItemList == null || tabItemList.Length == 0)
		{
			return false;
		}

		for (int i = 0; i < tabItemList.Length; i++)
		{
			HKUIMenuItem itemL = tabItemList[i];
			// Items with module None keep whatever active state they already had.
			if (itemL.moduleType == HKModuleDefine.moduleType.None)
			{
				continue;
			}
			itemL.gameObject.SetActive(IsMenuItemOpen(itemL.moduleType));
		}

		return MenuItemsReposition();
	}

	bool IsMenuItemOpen(HKModuleDefine.moduleType _moduleType)
	{
		return HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_moduleType);
	}

	/// <summary>
	/// With None, every visible tab is checked; with a type, only that tab is checked. Only the
	/// statue tab has a red-tip rule.
	/// </summary>
	void CheckAllTips(HKModuleDefine.moduleType _type = HKModuleDefine.moduleType.None)
	{
		foreach (HKUIMenuItem menuItem in tabItemList)
		{
			if (!menuItem.gameObject.activeSelf)
				continue;
			if (_type != HKModuleDefine.moduleType.None && menuItem.moduleType != _type)
				continue;
			switch (menuItem.moduleType)
			{
				case HKModuleDefine.moduleType.Kuafuzhan_shenxiang:
					menuItem.ShowRed(HKKuafuzhanRedManager.ShowRedByShenxiang());
					break;
			}
		}
	}
}
