/*
 * Wraps one welfare table row. It parses the row's reward string into reward entries when built,
 * and holds a three-way receive state set from integer codes. RewardItem picks the entry for the
 * hero's occupation, or one whose Occ is -1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using ElnoDex;

public class HKGrowFundWealDataItem
{
    /// <summary>
    /// 福利id
    /// </summary>
    private int id;
    public int Id
    {
        get { return id; }
    }

    /// <summary>
    /// 表格数据
    /// </summary>
    private table_growth_fund_welfare data;
    public table_growth_fund_welfare Data
    {
        get { return data; }
    }

    /// <summary>
    /// 福利状态
    /// </summary>
    private WealReceiveState receiveState = WealReceiveState.CannotReceive;
    public WealReceiveState ReceiveState
    {
        get { return receiveState; }
        set { receiveState = value; }
    }

    /// <summary>
    /// 缓存奖励列表
    /// </summary>
    private List<HKWealRewardItemData> rewardList = new List<HKWealRewardItemData>();
    /// <summary>
    /// 单个奖励
    /// </summary>
    private HKWealRewardItemData rewardItem;
    public HKWealRewardItemData RewardItem
    {
        get
        {
            // Returns the first matching entry in list order. If none matches, it returns the
            // cached value: the last parsed entry after construction, the last match after that,
            // or null if nothing was parsed.
            for (int i = 0; i < rewardList.Count; i++)
            {
                if (rewardList[i].Occ == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation || rewardList[i].Occ == -1)
                {
                    rewardItem = rewardList[i];
                    break;
                }
            }

            return rewardItem;
        }
    }

    public HKGrowFundWealDataItem(table_growth_fund_welfare _data)
    {
        if (_data != null)
        {
            data = _data;
            id = data.id;
            SetRewardItemData();
        }
    }

    #region 功能接口

    /// <summary>
    /// 设置奖励数据
    /// </summary>
    private void SetRewardItemData()
    {
        if (!string.IsNullOrEmpty(data.reward_items))
        {
            // Entries are separated by '&', and each one holds three '#'-separated integers passed
            // in order to HKWealRewardItemData. Empty entries and entries with another field count
            // are skipped; a non-numeric field makes int.Parse throw.
            string[] strs = data.reward_items.Split('&');
            if (strs.Length > 0)
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    string str = strs[i];
                    if (!string.IsNullOrEmpty(str))
                    {
                        string[] rewardItemStr = str.Split('#');
                        if (rewardItemStr.Length == 3)
                        {
                            rewardItem = new HKWealRewardItemData(int.Parse(rewardItemStr[0]), int.Parse(rewardItemStr[1]), int.Parse(rewardItemStr[2]));
                            rewardList.Add(rewardItem);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 刷新福利的领取状态
    /// </summary>
    public void SetState(int _state)
    {
        // The codes 0, 1 and 2 map to CannotReceive, CanReceive and Received; any other value
        // leaves the state unchanged.
        if (_state == 0)
        {
            receiveState = WealReceiveState.CannotReceive;
        }
        else if (_state == 1)
        {
            receiveState = WealReceiveState.CanReceive;
        }
        else if (_state == 2)
        {
            receiveState = WealReceiveState.Received;
        }
    }
    #endregion

}
