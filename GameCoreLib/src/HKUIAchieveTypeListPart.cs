/*
 * Builds the achievement category list from HKAchieveDataManager and then picks which category is
 * selected. Rows already parented under AchieveList are pooled and reused by index, and new ones
 * are cloned from AchieveCloneObject only when the data outgrows the pool. Selection goes through
 * TypeItemClick, which stores the row in currTypeItem and refreshes the parent view's
 * achievesList. currTypeItem is therefore the shared state that HKUIAchievesListPart reads to
 * decide which achievements to show.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIAchieveTypeListPart : HKUIAchievePartBase
{
	[HideInInspector]
	public HKUIAchieveTypeItem currTypeItem;

	private List<HKUIAchieveTypeItem> typeItemInList = new List<HKUIAchieveTypeItem>();

	private List<HKUIAchieveTypeItem> cacheTypeItemInList = new List<HKUIAchieveTypeItem>();

	/// <summary>
	/// The order matters because SetCurrSelectItem searches typeItemInList, which SetListData has
	/// just rebuilt.
	/// </summary>
	public override void RefershData()
	{
		base.RefershData();
		SetListData();
		SetCurrSelectItem();
	}

	private void SetListData()
	{
		// The pool is rebuilt from the current children on every refresh, so rows created by
		// earlier refreshes are found again and reused.
		ClearListItems2Cache();
		typeItemInList.Clear();
		List<HKAchieveTypeDataItem> achieveTypeDataList = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().GetAchieveTypeDataList();
		for (int i = 0; i < achieveTypeDataList.Count; i++)
		{
			HKUIAchieveTypeItem hKUIAchieveTypeItem;
			// With 3 pooled rows and 5 categories, rows 0 to 2 are reused, while 3 and 4 are
			// instantiated and appended to the pool.
			if (cacheTypeItemInList.Count > i)
			{
				hKUIAchieveTypeItem = cacheTypeItemInList[i];
			}
			else
			{
				GameObject gameObject = Object.Instantiate(AchieveCloneObject);
				gameObject.transform.parent = AchieveList.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				hKUIAchieveTypeItem = gameObject.GetComponent<HKUIAchieveTypeItem>();
				cacheTypeItemInList.Add(hKUIAchieveTypeItem);
			}
			hKUIAchieveTypeItem.gameObject.SetActive(true);
			hKUIAchieveTypeItem.name = i.ToString();
			hKUIAchieveTypeItem.SetData(achieveTypeDataList[i]);
			// Every row, reused or new, reports its clicks to TypeItemClick.
			hKUIAchieveTypeItem.mClick = TypeItemClick;
			// typeItemInList is cleared above, so it holds only the rows of this refresh.
			typeItemInList.Add(hKUIAchieveTypeItem);
		}
		// Surplus rows are hidden, not destroyed, so they stay children of AchieveList and return
		// to the pool on the next refresh.
		for (int j = achieveTypeDataList.Count; j < cacheTypeItemInList.Count; j++)
		{
			cacheTypeItemInList[j].gameObject.SetActive(false);
		}
		AchieveList.repositionNow = true;
		// The scroll bar is reset to the top on a 0.2 second timer rather than at once.
		vp_Timer.In(0.2f, delegate
		{
			AchieveScrollBar.value = 0f;
		});
	}

	private void ClearListItems2Cache()
	{
		cacheTypeItemInList.Clear();
		for (int i = 0; i < AchieveList.GetChildList().Count; i++)
		{
			Transform transform = AchieveList.GetChildList()[i];
			GameObject gameObject = transform.gameObject;
			if (null != gameObject)
			{
				HKUIAchieveTypeItem component = gameObject.GetComponent<HKUIAchieveTypeItem>();
				if (null != component)
				{
					cacheTypeItemInList.Add(component);
				}
			}
		}
	}

	/// <summary>
	/// With no current row, the first red-dot row is chosen, otherwise the first row. If the
	/// current row shows a red dot it is kept. Otherwise the first red-dot row replaces it, or it
	/// is kept if there is none. An empty list selects nothing.
	/// </summary>
	private void SetCurrSelectItem()
	{
		HKUIAchieveTypeItem achieveTypeItemTemp = null;
		if (currTypeItem == null)
		{
			achieveTypeItemTemp = GetCanReceiveAchieveItem();
			if (achieveTypeItemTemp == null && typeItemInList.Count > 0)
			{
				achieveTypeItemTemp = typeItemInList[0];
			}
		}
		else
		{
			if (!currTypeItem.IsShowRedDot)
			{
				achieveTypeItemTemp = GetCanReceiveAchieveItem();
			}
			if (null == achieveTypeItemTemp)
			{
				achieveTypeItemTemp = currTypeItem;
			}
		}
		if (null != achieveTypeItemTemp)
		{
			TypeItemClick(achieveTypeItemTemp);
			// Scrolling to the chosen row waits 0.3 seconds, longer than the scroll-bar reset in
			// SetListData.
			vp_Timer.In(0.3f, delegate
			{
				HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().GotoScrollIViewtemPosition(achieveTypeItemTemp.gameObject);
			});
		}
	}

	/// <summary>
	/// Returns the first row whose IsShowRedDot is true, or null if none is.
	/// </summary>
	private HKUIAchieveTypeItem GetCanReceiveAchieveItem()
	{
		HKUIAchieveTypeItem hKUIAchieveTypeItem = null;
		for (int i = 0; i < typeItemInList.Count; i++)
		{
			if (typeItemInList[i].IsShowRedDot)
			{
				hKUIAchieveTypeItem = typeItemInList[i];
				break;
			}
		}
		return hKUIAchieveTypeItem;
	}

	private void TypeItemClick(HKUIAchieveTypeItem _item)
	{
		// Clicking the row that is already selected does nothing, so achievesList is not reloaded
		// needlessly.
		if (!(currTypeItem == _item))
		{
			HKUIAchieveTypeItemTool.SetItemSelect(typeItemInList, _item);
			currTypeItem = _item;
			parentWin.achievesList.RefershData();
		}
	}
}
