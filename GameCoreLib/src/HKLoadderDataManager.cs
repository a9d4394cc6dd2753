/*
 * Loads tianti_reward rows into Datas, keyed by id, and looks them up by id or by the rank range a
 * row covers. LoadTableData must run before any lookup, since lookups read only Datas.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// 天梯奖励
/// </summary>
[DataManager("tianti_reward")]
public class HKLoadderDataManager : DataBaseManager<HKLoadderDataManager, table_tianti_reward>
{
    public Dictionary<int, table_tianti_reward> Datas = new Dictionary<int, table_tianti_reward>();
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_tianti_reward _model = rawDatas[i];
            if (_model == null)
            {
                continue;
            }
            // A later row with the same id replaces the earlier one, so the last duplicate wins;
            // null rows are skipped above.
            if (Datas.ContainsKey(_model.id))
            {
                Datas.Remove(_model.id);
            }
            Datas.Add(_model.id, _model);
        }
    }

    public table_tianti_reward GetTiantiItem(int _id)
    {
        table_tianti_reward _temp = null;
        if (Datas.TryGetValue(_id, out _temp))
        {
            return _temp;
        }
        return null;
    }

    public table_tianti_reward GetModelDataByRank(int rank)
    {
        foreach (var value in Datas.Values)
        {
            // Both bounds are inclusive: rank 10 matches a row with rank_min 1 and rank_max 10.
            // Overlapping rows return whichever comes first in dictionary order.
            if (rank == value.rank_min || rank == value.rank_max || (value.rank_min < rank && rank < value.rank_max))
                return value;
        }
        return null;
    }

    public List<table_tianti_reward> GetAllData()
    {
        return Datas.Values.ToList();
    }
}
