/*
 * Holds one top-level achievement type id and its subtypes, each subtype mapped to the group of
 * achievements filed under it.
 */
using XLua;
using UnityEngine;
using System.Collections.Generic;

public class HKAchieveCategoryItem
{
    public int TypeId;

    /// <summary>
    /// int = 小类型
    /// </summary>
    public Dictionary<int, HKAchieveLittleCategoryItem> achieveLittleCategoryDic = 
        new Dictionary<int, HKAchieveLittleCategoryItem>();

    public HKAchieveCategoryItem(int _typeId)
    {
        TypeId = _typeId;
    }
}
