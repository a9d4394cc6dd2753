/*
 * Queues achievement entries for the tips popup. Each call appends to a shared list, opens the
 * tips window if it is not open, and then asks the window to show the next queued entry.
 */
using System.Collections.Generic;
using XLua;


[Hotfix]
public class HKShowAchieveTipsTools : HKSingletonMonoBehaviour<HKShowAchieveTipsTools>
{

  public List<HKAchieveDataItem> needShowAchieveDataList = new List<HKAchieveDataItem>();

  public void ShowAchieveTips(HKAchieveDataItem _item)
  {
    needShowAchieveDataList.Add(_item);
    if(!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.AchieveTipsWindow))
    {
      HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIAchieveTipsWindow>(HKUIDefine.WindowType.AchieveTipsWindow, false);
    }
    HKUIAchieveTipsWindow achieveTipsWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIAchieveTipsWindow>(HKUIDefine.WindowType.AchieveTipsWindow, false);
    // This runs on every add, so a free tips slot is filled at once. If both slots are busy, the
    // entry waits in the list.
    achieveTipsWindow.SetData();
  }
  
}
