/*
 * Indexes the mercenary skill table once after loading, first by skill id and then by level.
 * GetMercenSpellModel can then answer with two dictionary lookups instead of scanning every row.
 */
using System.Collections.Generic;

[DataManager("mercen_skill")]
public class HKMercenSpellManager : DataBaseManager<HKMercenSpellManager, table_mercen_skill>
{
    // skill_id -> skill_level -> row
    private Dictionary<int, Dictionary<int, table_mercen_skill>> spellDic = new Dictionary<int, Dictionary<int, table_mercen_skill>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            Dictionary<int, table_mercen_skill> levels;
            // The inner level dictionary is created the first time a skill id appears.
            if (!spellDic.TryGetValue(sd.skill_id, out levels))
            {
                levels = new Dictionary<int, table_mercen_skill>();
                spellDic.Add(sd.skill_id, levels);
            }
            // Uses indexer assignment rather than Add, so when two rows share an id and a level
            // the later row wins instead of throwing.
            levels[sd.skill_level] = sd;
        }
    }

    /// <summary>
    /// 取技能某一级的数据，没有这一级(如超过满级)返回null
    /// </summary>
    public table_mercen_skill GetMercenSpellModel(int _skillId, int _skillLevel)
    {
        Dictionary<int, table_mercen_skill> levels;
        table_mercen_skill model;
        // A missing skill id and a missing level both give null, so callers must check the result.
        if (spellDic.TryGetValue(_skillId, out levels) && levels.TryGetValue(_skillLevel, out model))
        {
            return model;
        }
        return null;
    }
}
