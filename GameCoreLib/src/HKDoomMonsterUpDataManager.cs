/*
 * Indexes doom_monster_up rows by monster_id once the base loader has filled rawDatas. Null rows
 * are skipped, and the first row for a repeated monster_id wins. Lookup returns null when a
 * monster has no row.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace

[DataManager("doom_monster_up")]
public class HKDoomMonsterUpDataManager : DataBaseManager<HKDoomMonsterUpDataManager, table_doom_monster_up>
{
    private readonly Dictionary<int, table_doom_monster_up> doomMonsterDataDic =
        new Dictionary<int, table_doom_monster_up>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_doom_monster_up model = this.rawDatas[i];
            if (model == null)
            {
                continue;
            }

            // The key check means later duplicates are dropped silently instead of making Add
            // throw.
            if (!this.doomMonsterDataDic.ContainsKey(model.monster_id))
            {
                this.doomMonsterDataDic.Add(model.monster_id, model);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown monster id.
    /// </summary>
    public table_doom_monster_up GetDoomMonsterDataByMonsterId(int _monsterId)
    {
        table_doom_monster_up result = null;
        if (this.doomMonsterDataDic.ContainsKey(_monsterId))
        {
            result = this.doomMonsterDataDic[_monsterId];
        }

        return result;
    }
}
