/*
 * Runs the same queries as the merged-server table, but keyed by type. GetDataByType filters into
 * a fresh list sorted by days, and GetNextDataByDay returns the first tier in it above the given
 * day count.
 */
using System.Collections.Generic;

/// <summary>
/// 连充豪礼表(精彩活动):每个档次类型(type)若干档，按连续充值天数
/// </summary>
[DataManager("recharge_lianxu")]
public class HKRechargeLianxuManager : DataBaseManager<HKRechargeLianxuManager, table_recharge_lianxu>
{
    /// <summary>
    /// 没有这个id返回null
    /// </summary>
    public table_recharge_lianxu GetDataById(int _id)
    {
        return rawDatas.Find(l => l.id == _id);
    }

    /// <summary>
    /// 某一类型的全部档位，按天数从少到多
    /// </summary>
    public List<table_recharge_lianxu> GetDataByType(int _type)
    {
        var list = rawDatas.FindAll(l => l.type == _type);
        // List.Sort is not stable, so tiers with equal days may come back in any order.
        list.Sort((a, b) => a.days.CompareTo(b.days));
        return list;
    }

    /// <summary>
    /// 某一类型里已连续充值_day天后的下一档，没有返回null
    /// </summary>
    public table_recharge_lianxu GetNextDataByDay(int _type, int _day)
    {
        // The comparison is strictly greater, so _day 0 returns the first tier, even a 1-day one.
        return GetDataByType(_type).Find(l => l.days > _day);
    }
}
