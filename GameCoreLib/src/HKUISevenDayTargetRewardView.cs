/*
 * Shows the target rewards for one day and page of the seven-day targets, reusing row objects
 * across calls. RefershData fetches the list from HKSevenDayTargetDataManager and fills the cached
 * rows in order, cloning rewardItemClone under the grid when more are needed. It then hides the
 * rest, repositions the grid and resets the scroll view.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 七日目标窗口里某天某分页的目标奖励列表
/// </summary>
public class HKUISevenDayTargetRewardView : HKUISevenDayTargetViewBase
{
    public UIGrid rewardGrid;
    public GameObject rewardItemClone;
    public UIScrollView scrollView;

    /// <summary>
    /// Every row ever created, in grid order; the list only grows.
    /// </summary>
    private List<HKUISevenDayTargetRewardItem> cacheRewardItems = new List<HKUISevenDayTargetRewardItem>();

    public override void RefershData(int _day, int _type = -1)
    {
        base.RefershData(_day, _type);
        List<HKSevenDayTargetRewardDataItem> dataList = HKSingletonMonoBehaviour<HKSevenDayTargetDataManager>.GetInstance().GetTargetRewardDatasByDayAndType(_day, _type);
        for (int i = 0; i < dataList.Count; i++)
        {
            HKUISevenDayTargetRewardItem item;
            if (i < cacheRewardItems.Count)
            {
                item = cacheRewardItems[i];
            }
            else
            {
                GameObject _clone = Object.Instantiate(rewardItemClone);
                // The clone is parented by hand, so its position and scale are reset to sit at the
                // grid origin at normal size before Reposition lays it out.
                _clone.transform.parent = rewardGrid.transform;
                _clone.transform.localPosition = Vector3.zero;
                _clone.transform.localScale = Vector3.one;
                item = _clone.GetComponent<HKUISevenDayTargetRewardItem>();
                cacheRewardItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(dataList[i]);
        }
        // Pooled items beyond this page's targets are hidden.
        for (int i = dataList.Count; i < cacheRewardItems.Count; i++)
        {
            cacheRewardItems[i].gameObject.SetActive(false);
        }
        rewardGrid.Reposition();
        // The scroll view is optional; when it is set, it is reset after the grid has moved its
        // rows.
        if (null != scrollView)
        {
            scrollView.ResetPosition();
        }
    }
}
