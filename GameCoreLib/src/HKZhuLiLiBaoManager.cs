/*
 * Table access for zhulilibao rows, filtered by round and day.
 */
using System.Collections.Generic;

/// <summary>
/// 助力礼包表
/// </summary>
[DataManager("zhulilibao")]
public class HKZhuLiLiBaoManager : DataBaseManager<HKZhuLiLiBaoManager, table_zhulilibao>
{
    /// <summary>
    /// 某轮某天的商品，按表中顺序
    /// </summary>
    public List<table_zhulilibao> GetItemDataByDay(int _round, int _day)
    {
        // This returns a new list; when no row matches it is empty, not null.
        return rawDatas.FindAll(l => l.round == _round && l.day == _day);
    }
}
