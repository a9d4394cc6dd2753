/*
 * Marks one tab as selected by calling ChangeSelected on every non-null item, passing true only
 * for the item equal to _item.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIRankTypeItemTool
{
	public static void SetItemSelected(List<HKUIRankTypeItem> _list, HKUIRankTypeItem _item)
	{
		for (int i = 0; i < _list.Count; i++)
		{
			HKUIRankTypeItem rankTypeItem = _list[i];
			if (!(null == rankTypeItem))
			{
				rankTypeItem.ChangeSelected(rankTypeItem == _item);
			}
		}
	}
}
