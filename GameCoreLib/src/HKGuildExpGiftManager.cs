/*
 * Returns a sorted copy of the table's rows, leaving rawDatas in its loaded order.
 */
using System.Collections.Generic;

/// <summary>
/// 公会祭坛宝箱表
/// </summary>
[DataManager("guild_exp_gift")]
public class HKGuildExpGiftManager : DataBaseManager<HKGuildExpGiftManager, table_guild_exp_gift>
{
    /// <summary>
    /// 全部宝箱，按开启进度从低到高
    /// </summary>
    public List<table_guild_exp_gift> GetGuildExpGiftAll()
    {
        var list = new List<table_guild_exp_gift>(rawDatas);
        // List.Sort is not stable, so rows with equal need_value can come back in any order.
        list.Sort((a, b) => a.need_value.CompareTo(b.need_value));
        return list;
    }
}
