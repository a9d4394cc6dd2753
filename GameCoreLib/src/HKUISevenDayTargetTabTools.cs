/*
 * Marks the given tab as selected and every other tab in the list as unselected, comparing by
 * reference. If the item is not in the list, every tab is cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUISevenDayTargetTabTools
{
    //设置当前选中的tab
    public static void SetSelectedTab(List<HKUISevenDayTargetTabItem> _tabList, HKUISevenDayTargetTabItem _item)
    {
        for (int i = 0; i < _tabList.Count; i++)
        {
            if (_item == _tabList[i])
            {
                _tabList[i].SetSelected(true);
            }
            else
            {
                _tabList[i].SetSelected(false);
            }
        }
    }
}
