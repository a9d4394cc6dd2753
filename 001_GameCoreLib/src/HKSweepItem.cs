using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One row of the dark tower (炼狱之塔) sweep list: the floor swept and that floor's rewards.
/// </summary>
public class HKSweepItem : MonoBehaviour
{
    public UILabel floorLabel;
    /// <summary>
    /// Reward slots; extra slots are hidden.
    /// </summary>
    public HKUIItem[] rewardItems;

    /// <summary>
    /// Shows the floor and the rewards of its floor-reward row (none when the row is null).
    /// </summary>
    public void ShowItem(int _floor, table_lianyu_floor _floorInfo)
    {
        if (null != floorLabel)
        {
            floorLabel.text = _floor.ToString();
        }
        List<RewardItem> _rewards = null != _floorInfo ? _floorInfo.Rewards : new List<RewardItem>();
        if (null == rewardItems)
        {
            return;
        }
        for (int i = 0; i < rewardItems.Length; i++)
        {
            if (null == rewardItems[i])
            {
                continue;
            }
            bool _show = i < _rewards.Count;
            rewardItems[i].gameObject.SetActive(_show);
            if (_show)
            {
                rewardItems[i].SetData(_rewards[i].itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DarkTowerWindow)
                    .SetItemCountAlone(_rewards[i].num);
            }
        }
    }
}
