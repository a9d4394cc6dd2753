/*
 * Tracks one growth-fund reward row as two sub-rewards, normal and extra, and folds them into one
 * ItemState for the box shown in the list. SetState applies server claim flags, and
 * CheckProgressByLevel promotes sub-states to Complete from player and VIP levels once the fund is
 * bought. Both finish by recomputing ItemState, and neither turns GotReward back.
 */
using UnityEngine;
using XLua;
using ElnoDex;

public class HKGrowFundRewardBackDataItem
{
    /// <summary>
    /// 任务id
    /// </summary>
    private int id;
    public int Id
    {
        get { return id; }
    }

    /// <summary>
    /// 表格数据
    /// </summary>
    private table_growth_fund data;
    public table_growth_fund Data
    {
        get { return data; }
    }

    /// <summary>
    /// 最大完成数量，当有额外奖励时为2，否则为1
    /// </summary>
    private int maxCompleteCount;
    public int MaxCompleteCount
    {
        get { return maxCompleteCount; }
    }

    /// <summary>
    /// 普通奖励状态
    /// </summary>
    private SevenDayTargetRewardState normalState = SevenDayTargetRewardState.NoComplete;
    public SevenDayTargetRewardState NormalState
    {
        get { return normalState; }
        set { normalState = value; }
    }

    /// <summary>
    /// 额外奖励状态
    /// </summary>
    private SevenDayTargetRewardState extraState = SevenDayTargetRewardState.NoComplete;
    public SevenDayTargetRewardState ExtraState
    {
        get { return extraState; }
        set { extraState = value; }
    }

    /// <summary>
    /// 最终的状态（1个宝箱状态）
    /// </summary>
    private SevenDayTargetRewardState itemState = SevenDayTargetRewardState.NoComplete;
    public SevenDayTargetRewardState ItemState
    {
        get { return itemState; }
    }

    /// <summary>
    /// With a null row, id stays 0 and maxCompleteCount stays 0, so SetItemState never changes
    /// ItemState.
    /// </summary>
    public HKGrowFundRewardBackDataItem(table_growth_fund _data)
    {
        if (_data != null)
        {
            data = _data;
            id = _data.id;
            // Example: reward_diamond_add 50 gives two parts to claim; 0 gives only the normal
            // part.
            if (data.reward_diamond_add != 0)
            {
                maxCompleteCount = 2;
            }
            else
            {
                maxCompleteCount = 1;
            }
        }
    }

    public void SetState(int _state1, int _state2)
    {
        // Only the value 1 marks a part claimed; any other value leaves it as it was.
        if (_state1 == 1)
        {
            normalState = SevenDayTargetRewardState.GotReward;
        }

        if (_state2 == 1)
        {
            extraState = SevenDayTargetRewardState.GotReward;
        }

        SetItemState();
    }

    public void CheckProgressByLevel(int _vipLevel = -1)
    {
        // Before the fund is bought nothing is promoted, so parts stay at whatever SetState left
        // them.
        if (!HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().IsIBuyedGrowFund)
        {
            return;
        }

        int _level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;

        if (_vipLevel == -1)
        {
            _vipLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
        }

        // The row's level gates both parts; the VIP thresholds then decide which part opens.
        // Example: row level 20, hero level 25, VIP at the buy limit but below the extra level
        // marks only the normal part Complete.
        if (_level >= data.level)
        {
            if (_vipLevel >= HKGameParam.buy_growFund_limitLevel)
            {
                if (normalState != SevenDayTargetRewardState.GotReward)
                {
                    normalState = SevenDayTargetRewardState.Complete;
                }
            }

            if (_vipLevel >= HKGameParam.receive_growFund_extraLevel)
            {
                if (extraState != SevenDayTargetRewardState.GotReward)
                {
                    extraState = SevenDayTargetRewardState.Complete;
                }
            }

            SetItemState();
        }
    }

    /// <summary>
    /// 刷新状态
    /// </summary>
    private void SetItemState()
    {
        // With one part, ItemState follows the normal part only for Complete or GotReward;
        // NoComplete leaves the previous ItemState.
        if (maxCompleteCount == 1)
        {
            if (normalState == SevenDayTargetRewardState.Complete)
            {
                itemState = SevenDayTargetRewardState.Complete;
            }
            else if (normalState == SevenDayTargetRewardState.GotReward)
            {
                itemState = SevenDayTargetRewardState.GotReward;
            }
        }
        else if (maxCompleteCount == 2)
        {
            // Any unclaimed Complete part shows the box as Complete; GotReward needs both parts
            // claimed. Example: normal GotReward and extra NoComplete give NoComplete.
            if (normalState == SevenDayTargetRewardState.Complete || extraState == SevenDayTargetRewardState.Complete)
            {
                itemState = SevenDayTargetRewardState.Complete;
            }
            else if (normalState == SevenDayTargetRewardState.GotReward && extraState == SevenDayTargetRewardState.GotReward)
            {
                itemState = SevenDayTargetRewardState.GotReward;
            }
            else
            {
                itemState = SevenDayTargetRewardState.NoComplete;
            }
        }
    }
}
