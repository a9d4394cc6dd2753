/*
 * Queries the merged-server consecutive-recharge table by id or by round. GetDataByType returns a
 * new list sorted by days. GetNextDataByDay takes the first tier in that list that needs more days
 * than have already been reached.
 */
using System.Collections.Generic;

/// <summary>
/// 合服连充豪礼表:每轮(open_round)若干档，按连续充值天数
/// </summary>
[DataManager("recharge_lianxu_hefu")]
public class HKRechargeLianxuHefuManager : DataBaseManager<HKRechargeLianxuHefuManager, table_recharge_lianxu_hefu>
{
    /// <summary>
    /// 没有这个id返回null
    /// </summary>
    public table_recharge_lianxu_hefu GetDataById(int _id)
    {
        return rawDatas.Find(l => l.id == _id);
    }

    /// <summary>
    /// 某一轮的全部档位，按天数从少到多
    /// </summary>
    public List<table_recharge_lianxu_hefu> GetDataByType(int _openRound)
    {
        var list = rawDatas.FindAll(l => l.open_round == _openRound);
        // Only the filtered copy is sorted; rawDatas keeps the table order.
        list.Sort((a, b) => a.days.CompareTo(b.days));
        return list;
    }

    /// <summary>
    /// 某一轮里已连续充值_day天后的下一档，没有返回null
    /// </summary>
    public table_recharge_lianxu_hefu GetNextDataByDay(int _openRound, int _day)
    {
        // Example: with tiers at 1, 3 and 7 days, _day 3 gives the 7-day tier and _day 7 gives
        // null.
        return GetDataByType(_openRound).Find(l => l.days > _day);
    }
}
