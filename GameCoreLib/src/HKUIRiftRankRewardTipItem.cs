/*
 * Renders one rank reward row. A null entry hides the row. Otherwise the rank label shows the
 * number for ranks above zero and a participant text for any other rank. The rewards string is
 * parsed by CommonTools.ParseItemConfig into item id and count pairs, which fill the icon slots in
 * order.
 */
using System;
using System.Collections.Generic;
using ElnoDex;
using UnityEngine;

public class HKUIRiftRankRewardTipItem : BaseListItem
{
    public UILabel labelRank; // 排名
    public HKUIItem[] items; // 物品
    private table_liexi_boss_rank_reward currData;

    public override void OnSetItemData(int index, object obj)
    {
        gameObject.SetActive(obj != null);
        
        if (obj == null)
        {
            currData = null;
            return;
        }

        InitWityItem(obj as table_liexi_boss_rank_reward);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(table_liexi_boss_rank_reward _data)
    {
        currData = _data;
        // Rank 0 or below, which HKUIRiftRankRewardTip sorts to the end of the list, gets the
        // participant label instead of a number.
        if (_data.rank > 0)
        {
            labelRank.text = currData.rank.ToString();
        }
        else
        {
            labelRank.text = "Participant Rewards";
        }
        SetRewards();
    }

    /// <summary>
    /// 设置物品
    /// </summary>
    private void SetRewards()
    {
        List<HKParseItemModel> _tmpList = CommonTools.ParseItemConfig(currData.rewards);
        for (int i = 0; i < _tmpList.Count; i++)
        {
            var _tmpModel = _tmpList[i];
            if (i >= items.Length)
            {
                break;
            }

            items[i].SetData(_tmpModel.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.RiftWinTip)
                .SetItemCountAlone(_tmpModel.num, true);
        }

        //  物品不足时 隐藏多余的物品显示
        if (items.Length > _tmpList.Count)
        {
            // Slots past the parsed reward count are hidden: two rewards with four slots hide
            // slots 2 and 3.
            for (int i = _tmpList.Count, _max = items.Length; i < _max; i++)
            {
                items[i].gameObject.SetActive(false);
            }
        }
    }
}
