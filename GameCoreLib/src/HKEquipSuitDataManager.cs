/*
 * Tracks the player's active equipment suit and decides whether a suit-activation hint should
 * show. Setting suitId looks the suit up and derives suitStep from its equip_step. CheckTips picks
 * a step, stores the step to match in compareStep and then calls CheckActivate, which reads that
 * field, so CheckActivate depends on compareStep having been set first.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKEquipSuitDataManager : HKSingletonMonoBehaviour<HKEquipSuitDataManager>
{
    public int suitStep = 1;       //玩家全已激活的套装阶级

    public List<int> openSteps = new List<int>();
    public Dictionary<HKItemDefine.装备部位, int> equipTipDict = new Dictionary<HKItemDefine.装备部位, int>();

    private int _suitId;
    /// <summary>
    /// The setter keeps suitStep in sync: a suit found in the table supplies its equip_step,
    /// otherwise suitStep falls back to 1.
    /// </summary>
    public int suitId
    {
        get
        {
            return _suitId;
        }
        set
        {
            _suitId = value;

            table_equip_suit suit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataById(_suitId);
            suitStep = 1;
            if (suit != null)
            {
                suitStep = suit.equip_step;
            }
        }
    }

    /// <summary>
    /// Shared between CheckTips, which sets it, and CheckActivate, which requires each candidate
    /// suit's equip_step to equal it.
    /// </summary>
    private int compareStep = 0;
    /// <summary>
    /// 检查是否到了激活的等级
    /// </summary>
    public bool CheckActivate(int _step)
    {
        int itemcount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountBySuitStep(_step);

        // Tiers 1 to 10 for the hero's occupation at _step are tried; any suit needing no more
        // than the owned item count, with an id above suitId and on compareStep's step, gives
        // true.
        for (int i = 1; i <= 10; i++)
        {
            table_equip_suit suit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, _step, i);

            if (suit != null && suit.equip_num <= itemcount && this.suitId < suit.id && suit.equip_step == compareStep)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 检查是否有激活的tip
    /// </summary>
    /// <returns></returns>
    public bool CheckTips()
    {
        int minStep = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetMinSuitStep();
        // A minimum of 0 counts as step 1, and the step is capped at suitStep, so a player at
        // suitStep 2 whose items are all at step 3 is checked at step 2.
        if (minStep == 0) minStep = 1;//默认一阶

        if (suitStep < minStep)
        {
            minStep = suitStep;
        }
        compareStep = suitStep;

        if (CheckActivate(minStep))
        {
            return true;
        }
        else
        {
            table_equip_suit suit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataById(HKSingletonMonoBehaviour<HKEquipSuitDataManager>.GetInstance().suitId);
            // When the current suit needs all ten items, the next step up is also tried, with
            // compareStep moved to match it.
            if (suit != null && suit.equip_num == 10)
            {
                compareStep = minStep + 1;
                if (CheckActivate(minStep + 1))
                {
                    return true;
                }
            }
        }


        return false;
    }

    public bool CheckSuitTip(int _step)
    {
        int curStep = _step;
        // Steps of zero or below count as 1, and steps below suitStep never hint.
        if (curStep <= 0)
        {
            curStep = 1;
        }

        //套装阶数低，无需提示
        if (curStep < this.suitStep)
        {
            return false;
        }

        //获取当前阶数装备数量，判断是否满套装需求
        int itemcount = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountBySuitStep(curStep);

        // Fewer than ten items at the step means no full set; otherwise true when the tier-10
        // suit's id exceeds suitId.
        if (itemcount < 10)
        {
            return false;
        }

        //查看最高的满足要求的套装星级
        table_equip_suit suit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, curStep, 10);
        if (suit != null && this.suitId < suit.id)
        {
            return true;
        }

        return false;
    }

    public int GetActivitedNum(int _step)
    {
        List<table_equip_suit> suitList = new List<table_equip_suit>();
        List<HKProperty> suitPropertyList = new List<HKProperty>();
        List<int> suitIdList = new List<int>();
        for (int i = 1; i <= 10; i++)
        {
            table_equip_suit suit = DataBaseManager<HKEquipSuitManager, table_equip_suit>.GetInstance().GetDataByStep(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation, _step, i);
            if (suit != null)
            {
                suitList.Add(suit);
            }
        }

        int ret = 0;
        // Counts, among the first five suits found for _step, those whose id is not above suitId.
        // Example: ids 101 to 105 with suitId 103 give 3; a step with fewer than five suits only
        // counts what exists.
        for (int i = 0; i < 5; i++)
        {
            if (i < suitList.Count)
            {
                if (suitList[i].id > this.suitId)
                {
                    continue;
                }
                ret++;
            }
        }

        return ret;
    }

    public void ClearData()
    {
        // Leaves suitId and compareStep unchanged, so suitStep can differ from the current suit's
        // step until suitId is set again.
        openSteps.Clear();
        this.suitStep = 1;
        equipTipDict.Clear();
    }
}
