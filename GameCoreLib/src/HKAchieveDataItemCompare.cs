/*
 * Orders achievements by State in ascending enum value, so claimable ones come first, then
 * in-progress, then complete. Ties break on the row's sub_type in ascending order, and equal
 * sub_types compare as 0. Both items must have Data set.
 */
using XLua;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HKAchieveDataItemCompare : IComparer<HKAchieveDataItem>
{
    public int Compare(HKAchieveDataItem item1,HKAchieveDataItem item2)
    {
        if (item1.State < item2.State)   //排序状态
        {
            return -1;
        }
        else if (item1.State > item2.State)
        {
            return 1;
        }
        else
        {
            //同一状态下，以子类型id组合从小到大排序
            if(item1.Data.sub_type < item2.Data.sub_type)
            {
                return -1;
            }
            else if(item1.Data.sub_type > item2.Data.sub_type)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}
