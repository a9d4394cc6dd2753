/*
 * Static helpers for a list of wing cards. SetItemSelect highlights each card whose data Id
 * matches, clears the rest, and returns the last match or null. GetSelectedItem returns the first
 * highlighted card.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIWingPicItemTool
{
	public static HKUIWingPicItem SetItemSelect(List<HKUIWingPicItem> _wingPicList, HKWingItemData _wingData)
	{
		HKUIWingPicItem result = null;
		for (int i = 0; i < _wingPicList.Count; i++)
		{
			HKUIWingPicItem hkuiwingPicItem = _wingPicList[i];
			if (null != hkuiwingPicItem)
			{
				hkuiwingPicItem.ChangeSelectedState(hkuiwingPicItem.data.Id == _wingData.Id);
				if (hkuiwingPicItem.data.Id == _wingData.Id)
				{
					result = hkuiwingPicItem;
				}
			}
		}
		return result;
	}

	public static HKUIWingPicItem GetSelectedItem(List<HKUIWingPicItem> _wingPicList)
	{
		for (int i = 0; i < _wingPicList.Count; i++)
		{
			HKUIWingPicItem hkuiwingPicItem = _wingPicList[i];
			if (!(null == hkuiwingPicItem))
			{
				// activeInHierarchy is also false when the card itself is inactive, so hidden
				// cards never count as selected.
				if (hkuiwingPicItem.selectBg.gameObject.activeInHierarchy)
				{
					return hkuiwingPicItem;
				}
			}
		}
		return null;
	}
}
