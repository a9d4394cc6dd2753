/*
 * Runs the dark tower shop tab. Init limits the currency bar to one currency, loads the shop rows
 * unlocked by the tower's highest floor, and builds a left column of stage tabs. Picking a tab
 * highlights it and fills the right grid with that stage's goods, and picking a good opens the
 * ClickUI detail panel. currentGo remembers the open tab so BuySuccessRefersh can redraw it after
 * a purchase.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKDarkTowerShop : MonoBehaviour
{
	public UIGrid leftGrid;

	public GameObject leftClone;

	public GameObject rightClone;

	public UIGrid rightGrid;

	public UISlider slider;

	public HKDarkTowerShopItemClick ClickUI;

	private int canBuyLevel;

	private int canShowLevel;

	private List<table_lianyu_shop> CanShowDatas = new List<table_lianyu_shop>();

	private List<GameObject> leftGos = new List<GameObject>();

	private GameObject currentGo;

	public UIButton backFrontUI;
	private HKUIDarkTowerWindow _parentWindow;

	public void Init(HKUIDarkTowerWindow _window)
	{
		_parentWindow = _window;
		_parentWindow.treasureManager.treasureDefineList.Clear();
		_parentWindow.treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.lianyubi);
		_parentWindow.treasureManager.Refresh();
		EventDelegate.Add(backFrontUI.onClick, BtnClick);
		// The highest shown stage is taken from the last returned row. With no rows, canShowLevel
		// stays 0, so one tab is still built.
		CanShowDatas = DataBaseManager<HKLianyuShopManager, table_lianyu_shop>.GetInstance().CanShowDatas(HKSingletonInst<HKDarkTowerManager>.GetInstance().nowTowerInfo.maxFloor);
		if (CanShowDatas.Count > 0)
		{
			canShowLevel = CanShowDatas[CanShowDatas.Count - 1].stage;
		}
		ClickUI.gameObject.SetActive(false);
		RefershData();
	}

	private void BtnClick()
	{
		UIButton uiButton = UIButton.current;
		if (uiButton == backFrontUI)
		{
			_parentWindow.ShowIntroduce();
			// Going back restores the currency bar to the two currencies, undoing the
			// single-currency setup from Init.
			_parentWindow.treasureManager.treasureDefineList.Clear();
			_parentWindow.treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.lianyubi);
			_parentWindow.treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
			_parentWindow.treasureManager.Refresh();
		}
	}

	/// <summary>
	/// Builds canShowLevel + 1 tabs, one for each stage counting up from 0, so canShowLevel 2 gives
	/// stages 0, 1 and 2. It then hides leftover pooled tabs and opens the first tab. leftGos is
	/// cleared first so that it lists only the tabs from this pass.
	/// </summary>
	public void RefershData()
	{
		if (canShowLevel >= 0)
		{
			leftGos.Clear();
			List<GameObject> canUseItemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(leftGrid.gameObject);
			for (int i = 0; i < canShowLevel + 1; i++)
			{
				GameObject newItemObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseItemList, leftGrid.gameObject, leftClone);
				if (newItemObj != null)
				{
					leftGos.Add(newItemObj);
				}
				HKDarkTowerShopLeftItem component = newItemObj.GetComponent<HKDarkTowerShopLeftItem>();
				component.SetSelected(false);
				component.stage = i;
				// Stage 0 uses a fixed color tag, and later stages take the item quality color of
				// their index.
				if (i == 0)
				{
					component.title.text = string.Format("[348cfe]{0}[-]", HKSingletonInst<HKDarkTowerManager>.GetInstance().GetTitleByStage(i));
				}
				else
				{
					component.title.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(i), HKSingletonInst<HKDarkTowerManager>.GetInstance().GetTitleByStage(i));
				}
				UIEventListener.Get(newItemObj).onClick = onClickFloorItem;
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseItemList);
			leftGrid.Reposition();
			onClickFloorItem(leftGos[0]);
		}
	}

	public void BuySuccessRefersh()
	{
		if (currentGo != null)
		{
			onClickFloorItem(currentGo);
		}
	}

	/// <summary>
	/// All tabs are deselected before the chosen one is marked, so only one stays highlighted. If
	/// the chosen stage has no goods, the right grid keeps whatever it showed before.
	/// </summary>
	private void onClickFloorItem(GameObject obj)
	{
		if (leftGos.Count > 0)
		{
			foreach (GameObject leftGo in leftGos)
			{
				HKDarkTowerShopLeftItem component2 = leftGo.GetComponent<HKDarkTowerShopLeftItem>();
				component2.SetSelected(false);
			}
		}
		currentGo = obj;
		slider.value = 0f;
		HKDarkTowerShopLeftItem component = obj.GetComponent<HKDarkTowerShopLeftItem>();
		component.SetSelected(true);
		List<table_lianyu_shop> showDatasByStage = new List<table_lianyu_shop>();
		showDatasByStage = DataBaseManager<HKLianyuShopManager, table_lianyu_shop>.GetInstance().GetShowDatasByStage(component.stage);
		if (showDatasByStage.Count > 0)
		{
			List<GameObject> canUseItemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rightGrid.gameObject);
			for (int i = 0; i < showDatasByStage.Count; i++)
			{
				GameObject newItemObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseItemList, rightGrid.gameObject, rightClone);
				HKDarkTowerShopRightItem component2 = newItemObj.GetComponent<HKDarkTowerShopRightItem>();
				component2.SetData(showDatasByStage[i]);
				UIEventListener.Get(newItemObj).onClick = onClickItem;
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseItemList);
			rightGrid.Reposition();
		}
	}

	private void onClickItem(GameObject go)
	{
		// Clicks on objects that have no right-item component are ignored.
		HKDarkTowerShopRightItem component = go.GetComponent<HKDarkTowerShopRightItem>();
		if (!(component == null) && !(ClickUI == null))
		{
			ClickUI.gameObject.SetActive(true);
			ClickUI.SetItemData(component.myItemModel, component.myData);
		}
	}
}
