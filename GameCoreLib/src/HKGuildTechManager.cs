/*
 * Loads the guild tech table and indexes it by keji_id, then by level, so GetData finds a row with
 * two hash lookups instead of scanning rawDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 公会科技表
/// </summary>
[DataManager("guild_keji")]
public class HKGuildTechManager : DataBaseManager<HKGuildTechManager, table_guild_keji>
{
    // keji_id -> level -> row, in table order.
    private Dictionary<int, Dictionary<int, table_guild_keji>> kejiDic = new Dictionary<int, Dictionary<int, table_guild_keji>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        // Indexing must follow the base load, which fills rawDatas. kejiDic is not cleared, so a
        // second load overwrites matching keji_id and level pairs and keeps all others.
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            Dictionary<int, table_guild_keji> levels;
            if (!kejiDic.TryGetValue(sd.keji_id, out levels))
            {
                levels = new Dictionary<int, table_guild_keji>();
                kejiDic.Add(sd.keji_id, levels);
            }
            // Indexer assignment rather than Add, so a duplicated keji_id and level pair keeps the
            // later row instead of throwing.
            levels[sd.level] = sd;
        }
    }

    /// <summary>
    /// 全部科技:科技id到(等级到数据)
    /// </summary>
    public Dictionary<int, Dictionary<int, table_guild_keji>> GetAllData()
    {
        // The live index is returned, so a caller that changes it changes what GetData finds.
        return kejiDic;
    }

    /// <summary>
    /// 某科技的某一级，没有(如超过满级)返回null
    /// </summary>
    public table_guild_keji GetData(int _kejiId, int _level)
    {
        Dictionary<int, table_guild_keji> levels;
        table_guild_keji data;
        if (kejiDic.TryGetValue(_kejiId, out levels) && levels.TryGetValue(_level, out data))
        {
            return data;
        }
        return null;
    }
}
