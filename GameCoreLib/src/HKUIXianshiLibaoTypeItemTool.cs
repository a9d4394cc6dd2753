/*
 * Marks the given tab selected and every other non-null tab in the list unselected, skipping null
 * entries. If _item is not in the list, every tab ends up unselected.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIXianshiLibaoTypeItemTool
{
    public static void SetItemSelected(List< HKUIXianshiLibaoTypeItem> _list, HKUIXianshiLibaoTypeItem _item)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            HKUIXianshiLibaoTypeItem rankTypeItem = _list[i];
            if (null == rankTypeItem)
            {
                continue;
            }
            if (rankTypeItem != _item)
            {
                rankTypeItem.ChangeSelected(false);
            }
            else
            {
                rankTypeItem.ChangeSelected(true);
            }
        }
    }
}
