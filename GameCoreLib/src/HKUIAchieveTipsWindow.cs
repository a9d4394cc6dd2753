/*
 * Popup window that shows queued achievement tips in two slots, taking entries from the
 * HKShowAchieveTipsTools list. cacheUITipsList holds the free slots. Check2ShowOneTips moves the
 * first queued entry into the first free slot, and each slot's finish callback puts it back on the
 * free list and checks again. The window closes itself once the queue is empty and both slots are
 * free again.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;
using GameCoreLib;


[HKUITypeDefine(WindowType = HKUIDefine.WindowType.AchieveTipsWindow, LayerType = WindowLayerType.Tips)]
[Hotfix]
public class HKUIAchieveTipsWindow : HKUIWindowBase
{
  public HKUIAchieveTipsItem tipsUper;
  public HKUIAchieveTipsItem tipsDown;
  private List<HKUIAchieveTipsItem> cacheUITipsList = new List<HKUIAchieveTipsItem>();

    int AllTipsCount = 2;

    public override void OnOpen()
    {
        base.OnOpen();
        InitData();
    }

    public void InitData()
    {
        // The free list is rebuilt, with both slots hidden, only when it does not hold exactly two
        // slots. Reopening with a full free list keeps its existing order.
        if(cacheUITipsList.Count != AllTipsCount)
        {
            cacheUITipsList.Clear();
            tipsUper.SetShowTips(false);
            tipsDown.SetShowTips(false);
            cacheUITipsList.Add(tipsUper);
            cacheUITipsList.Add(tipsDown);
        }
    }


    public void SetData()
    {
        Check2ShowOneTips();
    }

    private void Check2ShowOneTips()
    {
        if(HKSingletonMonoBehaviour<HKShowAchieveTipsTools>.GetInstance().needShowAchieveDataList.Count > 0)
        {
            HKAchieveDataItem achieveData = HKSingletonMonoBehaviour<HKShowAchieveTipsTools>.GetInstance().needShowAchieveDataList[0];
            // With no free slot the entry stays queued, and the next finish callback picks it up.
            if(cacheUITipsList.Count > 0)
            {
                HKSingletonMonoBehaviour<HKShowAchieveTipsTools>.GetInstance().needShowAchieveDataList.Remove(achieveData);
                HKUIAchieveTipsItem tipsItem = cacheUITipsList[0];
                cacheUITipsList.Remove(tipsItem);
                tipsItem.SetData(achieveData,PlayTipsFinished);
            }
        }
        else
        {
            if(cacheUITipsList.Count == AllTipsCount)
            {
                CloseSelf();
            }
        }
    }
    
    private void PlayTipsFinished(HKUIAchieveTipsItem _item)
    {
        // A returning slot whose index is 1 goes to the front so it is reused first. A slot with
        // any other index goes to the back.
        if(_item.index == 1)
        {
            cacheUITipsList.Insert(0,_item);
        }
        else
        {
            cacheUITipsList.Add(_item);
        }
        Check2ShowOneTips();
    }

    public override void OnClose()
    {
        base.OnClose();
    }


    private void CloseSelf()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.AchieveTipsWindow, true);
    }

}
