/*
 * Indexes the skill table by id once the base loader has filled rawDatas, and parses each row's
 * spell type during load. It then answers lookups by id, or builds a filtered map by occupation.
 */
using System.Collections.Generic;

/// <summary>
/// 技能表：按id找技能，按职业/形态取技能
/// </summary>
[DataManager("skill")]
public class HKSpellDataManager : DataBaseManager<HKSpellDataManager, table_skill>
{
    private readonly Dictionary<int, table_skill> spellDic = new Dictionary<int, table_skill>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // Clearing first makes a reload replace the whole index. When two rows share an id, the
        // later row wins.
        spellDic.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            // ParseSpellType runs once per row at load, so every row handed out by this manager is
            // already parsed.
            sd.ParseSpellType();
            spellDic[sd.id] = sd;
        }
    }

    /// <summary>
    /// 技能表里的一行，没有返回null
    /// </summary>
    public table_skill GetSpellDataById(int _spellId)
    {
        table_skill data;
        spellDic.TryGetValue(_spellId, out data);
        return data;
    }

    /// <summary>
    /// 某职业/形态的全部技能：技能id -> 技能
    /// </summary>
    public Dictionary<int, table_skill> GetSpellListByOcc(HKSpriteDefine.HKPlayerState _occ)
    {
        var result = new Dictionary<int, table_skill>();
        // Linear scan over all skills. Each call returns a new dictionary, so callers can change
        // it without touching the index.
        foreach (var kv in spellDic)
        {
            if (kv.Value.occupation == (int)_occ)
            {
                result[kv.Key] = kv.Value;
            }
        }
        return result;
    }
}
