/*
 * Compares achievement category items by TypeId so they can be sorted with standard collection
 * sorting.
 */
using System.Collections.Generic;
using XLua;

/// <summary>
/// Orders achievement categories by ascending TypeId.
/// </summary>
[Hotfix]
public class HKAchieveTypeDataItemCompare : IComparer<HKAchieveTypeDataItem>
{

  public int Compare(HKAchieveTypeDataItem item1,HKAchieveTypeDataItem item2)
  {
    // Neither item may be null; for example, TypeId 3 against 5 returns -1.
    if (item1.TypeId > item2.TypeId)
      return 1;
    else if (item1.TypeId < item2.TypeId)
      return -1;
    else
      return 0;
  }
  

}
