/*
 * Shows the achievements of the category selected in parentWin.achieveTypeList. Rows are pooled
 * the same way as in the category list. Rows already under AchieveList are reused by index, extra
 * rows are cloned from AchieveCloneObject, and leftover rows are hidden. It runs when a category
 * is selected through TypeItemClick or when the view refreshes it after a data update.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIAchievesListPart : HKUIAchievePartBase
{
	private List<HKUIAchieveItem> achievesInList = new List<HKUIAchieveItem>();

	private List<HKUIAchieveItem> cacheAchievesList = new List<HKUIAchieveItem>();

	public override void RefershData()
	{
		base.RefershData();
		SetListData();
	}

	private void SetListData()
	{
		ClearListItems2Cache();
		// With no selected category the method returns after only rebuilding the pool, so existing
		// rows keep their previous data and visibility.
		if (null == parentWin.achieveTypeList.currTypeItem)
		{
			return;
		}
		achievesInList.Clear();
		List<HKAchieveDataItem> achievesDataByType = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().GetAchievesDataByType(parentWin.achieveTypeList.currTypeItem.Data.TypeId);
		for (int i = 0; i < achievesDataByType.Count; i++)
		{
			HKUIAchieveItem hKUIAchieveItem;
			// With 4 pooled rows and 2 achievements, rows 0 and 1 are refilled, and the loop below
			// hides rows 2 and 3.
			if (i < cacheAchievesList.Count)
			{
				hKUIAchieveItem = cacheAchievesList[i];
			}
			else
			{
				GameObject gameObject = Object.Instantiate(AchieveCloneObject);
				gameObject.transform.parent = AchieveList.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				hKUIAchieveItem = gameObject.GetComponent<HKUIAchieveItem>();
				cacheAchievesList.Add(hKUIAchieveItem);
			}
			hKUIAchieveItem.gameObject.SetActive(true);
			hKUIAchieveItem.name = i.ToString();
			hKUIAchieveItem.SetData(achievesDataByType[i]);
			// achievesInList is cleared above, so it holds only the rows of this refresh.
			achievesInList.Add(hKUIAchieveItem);
		}
		// Hidden rows stay children of AchieveList, so ClearListItems2Cache finds them again next
		// time.
		for (int j = achievesDataByType.Count; j < cacheAchievesList.Count; j++)
		{
			cacheAchievesList[j].gameObject.SetActive(false);
		}
		AchieveList.repositionNow = true;
		vp_Timer.In(0.2f, delegate
		{
			AchieveScrollBar.value = 0f;
		});
	}

	/// <summary>
	/// The pool follows AchieveList's child order, and children without an HKUIAchieveItem
	/// component are skipped.
	/// </summary>
	private void ClearListItems2Cache()
	{
		cacheAchievesList.Clear();
		for (int i = 0; i < AchieveList.GetChildList().Count; i++)
		{
			Transform transform = AchieveList.GetChildList()[i];
			GameObject gameObject = transform.gameObject;
			if (null != gameObject)
			{
				HKUIAchieveItem component = gameObject.GetComponent<HKUIAchieveItem>();
				if (null != component)
				{
					cacheAchievesList.Add(component);
				}
			}
		}
	}
}
