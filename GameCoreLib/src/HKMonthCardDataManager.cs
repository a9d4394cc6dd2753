/*
 * Tracks the player's month-card entries and their runtime state, and answers questions about them
 * for the UI. Other code fills MonthCardList and updates per-card state through SetMonthDataState,
 * keyed by card id. The query methods then read that shared list: total daily diamonds, whether a
 * given card or any card is active, and whether an unclaimed reward should show a red marker.
 * ClearData resets the per-card state but keeps the entries.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;

public class HKMonthCardDataManager : HKSingletonMonoBehaviour<HKMonthCardDataManager>
{
    /// <summary>
    /// Card ids as used by HasGotCard; each maps to a fixed list position there.
    /// </summary>
    public enum CardIdDefine
    {
        YuekaId = 10,

        JikaId = 11,

        ZhongshenkaId = 12
    }

    public List<table_recharge_shop> MonthCardList = new List<table_recharge_shop>();

    /// <summary>
    /// Sorts in place by ascending view_order before returning, so callers and later position-based
    /// lookups see the sorted order.
    /// </summary>
    public List<table_recharge_shop> GetMonthCardList()
    {
        if (MonthCardList.Count > 0)
        {
            MonthCardList.Sort((item1, item2) =>
            {
                return item1.view_order > item2.view_order ? 1 : -1;
            });
        }
        return MonthCardList;
    }

	/// <summary>
	/// 获取所有每日返钻卡领取的总钻石数量
	/// </summary>
    public int GetDailyDiamonCard()
    {
        int num = 0;
		foreach(var item in MonthCardList)
        {
			if(item.goods_type == 1)
            {
				num += item.ExtraDiamond;
			}
		}
		return num;
	}

    /// <summary>
    /// Every entry whose id matches is updated; an id with no match changes nothing.
    /// </summary>
    public void SetMonthDataState(int _id ,bool _hasReceived,int _lastDays)
    {
        for (int i = 0; i < MonthCardList.Count; i++)
        {
            if (_id == MonthCardList[i].id)
            {
                MonthCardList[i].HasReceived = _hasReceived;
                MonthCardList[i].LastDays = _lastDays;
            }

        }
    }

    /// <summary>
    /// 判断某种月卡是否已经激活
    /// </summary>
    public bool HasGotCard(int _id)
    {
        int mid = 0;
        if(_id == (int)CardIdDefine.YuekaId)
        {
            mid = 0;
        }
        else if(_id == (int)CardIdDefine.JikaId)
        {
            mid = 1;
        }
        else if(_id == (int)CardIdDefine.ZhongshenkaId)
        {
            mid = 2;
        }
        if(mid < 0 || mid >= this.MonthCardList.Count)
        {
            return false;
        }
        return this.MonthCardList[mid].LastDays > 0;
    }

    /// <summary>
    /// 返回是否有任意月卡已经激活
    /// </summary>
    public bool HasAnyCard()
    {
        if(this.HasGotCard((int)CardIdDefine.YuekaId))
        {
            return true;
        }
        if(this.HasGotCard((int)CardIdDefine.JikaId))
        {
            return true;
        }
        if(this.HasGotCard((int)CardIdDefine.ZhongshenkaId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when the SuperMonthCard module is open and some card has days left but its reward
    /// is not yet received; it stops at the first such card.
    /// </summary>
    public bool isShowRedByMonthCard()
    {
        bool hasRed = false;
        if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.SuperMonthCard))
        {
            for (int i = 0; i < MonthCardList.Count; i++)
            {
                if (MonthCardList[i].LastDays > 0 && !MonthCardList[i].HasReceived)
                {
                    hasRed = true;
                    break;
                }
            }
        }

        return hasRed;
    }

    public void ClearData()
    {
        for (int i = 0; i < MonthCardList.Count; i++)
        {
            MonthCardList[i].HasReceived = false;
            MonthCardList[i].LastDays = 0;
        }
    }

}
