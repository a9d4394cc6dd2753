/*
 * Lookups into the shilian_skill table: a linear search by id and a copy of all rows.
 */
using System.Collections.Generic;

/// <summary>
/// 试炼之地的技能表
/// </summary>
[DataManager("shilian_skill")]
public class HKShilianSkillModelManager : DataBaseManager<HKShilianSkillModelManager, table_shilian_skill>
{
    /// <summary>
    /// 没有这个技能返回null
    /// </summary>
    public table_shilian_skill GetShilianSkillModelById(int _id)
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
    /// 全部技能，按表中顺序
    /// </summary>
    public List<table_shilian_skill> GetShilianSkillModelAll()
    {
        // Returns a new list on each call, so callers may change it without affecting the table.
        return new List<table_shilian_skill>(rawDatas);
    }
}
