/*
 * Groups the achievements of one subtype, keyed by achievement id; the manager replaces an entry
 * when the server resends that id.
 */
using XLua;
using UnityEngine;
using System.Collections.Generic;

public class HKAchieveLittleCategoryItem
{
    //int = achieve_id
    public Dictionary<int, HKAchieveDataItem> achieveItemsDic = new Dictionary<int, HKAchieveDataItem>();

    public int littleTypeId = 0;

    public HKAchieveLittleCategoryItem(int _littleTypeId)
    {
        littleTypeId = _littleTypeId;
    }
}
