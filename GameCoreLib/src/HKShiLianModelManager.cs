/*
 * Lookups into the shilian_model table: a linear search by id and a copy of all rows.
 */
using System.Collections.Generic;

/// <summary>
/// 试炼之地的难度表
/// </summary>
[DataManager("shilian_model")]
public class HKShiLianModelManager : DataBaseManager<HKShiLianModelManager, table_shilian_model>
{
    /// <summary>
    /// 没有这个难度返回null
    /// </summary>
    public table_shilian_model GetShiLianModelById(int _id)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (rawDatas[i].id == _id)
            {
                return rawDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 全部难度，按表中顺序
    /// </summary>
    public List<table_shilian_model> GetShilianModelAll()
    {
        // Returns a new list, so callers can reorder or trim it without touching the table.
        return new List<table_shilian_model>(rawDatas);
    }
}
