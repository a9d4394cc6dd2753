/*
 * Fills the dark tower leaderboard panel. Init hooks the back button and requests ranking data,
 * and SetData takes the resulting list, shows the player's own rank and fills a grid with one
 * reusable row per entry. The back button returns the parent window to its introduction view.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKDarkTowerRank : MonoBehaviour
{
	public UILabel myRanking;
	public GameObject CloneItem;
	public UIGrid Grid;
	public UISlider m_slider;
	public UIButton backFrontUI;
	private HKUIDarkTowerWindow _parentWindow;

	public void Init(HKUIDarkTowerWindow _window)
	{
		_parentWindow = _window;
		EventDelegate.Add(this.backFrontUI.onClick, BtnClick);
		HKRequestManager.getInstance().reqRankingListData((byte)10);
	}

	private void BtnClick()
	{
		UIButton uiButton = UIButton.current;
		if (uiButton == backFrontUI)
		{
			_parentWindow.ShowIntroduce();
		}
	}

	/// <summary>
	/// A stored rank of 0 is shown as the fallback text instead of a number. With an empty list the
	/// grid is left as it was, and the slider is reset to 0 in both cases.
	/// </summary>
	public void SetData(List<HKRankingListData_New> _list)
	{
		int myRankNumByType = HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().GetMyRankNumByType(HKRankingListDefine.Type.DarkTower);
		myRanking.text = ((myRankNumByType != 0) ? myRankNumByType.ToString() : HKI18NDefine.zanwu);
		if (_list.Count > 0)
		{
			List<GameObject> canUseItemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(Grid.gameObject);
			for (int i = 0; i < _list.Count; i++)
			{
				GameObject newItemObj = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(canUseItemList, Grid.gameObject, CloneItem);
				HKRankingListData_New data = _list[i];
				HKDarkTowerRankingItem component = newItemObj.GetComponent<HKDarkTowerRankingItem>();
				component.SetDataForRank(data);
			}
			HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(canUseItemList);
			Grid.Reposition();
		}
		m_slider.value = 0f;
	}
}
