/*
 * Marks one entry of a category list as selected and every other non-null entry as unselected,
 * matching entries by reference.
 */
using XLua;
using System.Collections.Generic;

[Hotfix]
public class HKUIAchieveTypeItemTool
{
  public static void SetItemSelect(List<HKUIAchieveTypeItem> _typeList, HKUIAchieveTypeItem _item)
  {
    for (int i = 0; i < _typeList.Count; i++) {
      HKUIAchieveTypeItem tempItem = _typeList [i];
      if (null == tempItem) {
        continue;
      }
      tempItem.ChangeSelectedState (tempItem == _item);
    }
  }

}
