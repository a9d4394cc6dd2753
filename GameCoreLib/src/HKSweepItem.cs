/*
 * Shows one floor line: sets the floor number, then gets one grid object per reward in the floor's
 * Rewards and hands each reward to its HKDarkTowerFloorRewardItem. After that it passes the item
 * list to UnActiveUnuseItem and repositions the grid.
 */
using UnityEngine;

/// <summary>
/// One floor line of the Dark Tower sweep result: the floor and the rewards of its floor row.
/// </summary>
public class HKSweepItem : MonoBehaviour
{
    public UILabel floorLabel;
    public UIGrid rewardGrid;
    public GameObject rewardTemp;

    public void ShowItem(int _floor, table_lianyu_floor _floorInfo)
    {
        if (floorLabel != null) floorLabel.text = _floor.ToString();
        // The floor label is still updated when the grid or template is missing; only the reward
        // part is skipped.
        if (rewardGrid == null || rewardTemp == null) return;
        var itemList = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetCanUseItemList(rewardGrid.gameObject);
        // With no floor info, no rewards are added, but the item list still goes through
        // UnActiveUnuseItem and the grid is repositioned.
        if (_floorInfo != null)
        {
            foreach (RewardItem reward in _floorInfo.Rewards)
            {
                GameObject go = HKSingletonInst<HKNGUIGridTools>.GetInstance().GetNewItemObj(itemList, rewardGrid.gameObject, rewardTemp);
                HKDarkTowerFloorRewardItem item = go.GetComponent<HKDarkTowerFloorRewardItem>();
                if (item != null) item.SetVipData(reward);
            }
        }
        HKSingletonInst<HKNGUIGridTools>.GetInstance().UnActiveUnuseItem(itemList);
        rewardGrid.Reposition();
    }
}
