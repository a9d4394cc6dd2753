/*
 * Indexes the table_zuoqi_model rows by id and groups them by stage, so callers can step through
 * levels within a stage and jump between stages. LoadTableData fills the id dictionary and records
 * the smallest id of each stage. The largest id of each stage is built lazily from the id
 * dictionary on the first read of StageLastIdDic, so that property must not be read before
 * loading. If it is, an empty map is cached and kept. Lookups by id return null when the id is
 * absent, while indexer lookups through the stage maps throw on an unknown stage.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[DataManager("zuoqi_model")]
public class HKZuoqiModelDataManager : DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>
{
    /// <summary>
    /// Every row keyed by id. Add throws during loading if the table has a duplicate id.
    /// </summary>
    private readonly Dictionary<int, table_zuoqi_model> datas = new Dictionary<int, table_zuoqi_model>();
    /// <summary>
    /// Maps a stage to its smallest id. For example, stage 2 rows with ids 205, 201 and 203 leave
    /// 201.
    /// </summary>
    private Dictionary<int, int> stageFirstIdDic = new Dictionary<int, int>();
    /// <summary>
    /// Maps a stage to its largest id. It stays null until StageLastIdDic builds it and is never
    /// rebuilt afterwards.
    /// </summary>
    private Dictionary<int, int> stageLastIdDic;
    public Dictionary<int, int> StageLastIdDic
    {
        get
        {
            if (stageLastIdDic == null)
            {
                SetStageLastIdDic();
            }

            return stageLastIdDic;
        }
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var tableData = rawDatas[i];
            datas.Add(tableData.id, tableData);
            if (!stageFirstIdDic.ContainsKey(tableData.stage))
            {
                stageFirstIdDic.Add(tableData.stage, tableData.id);
            }
            else
            {
                if (stageFirstIdDic[tableData.stage] > tableData.id)
                {
                    stageFirstIdDic[tableData.stage] = tableData.id;
                }
            }
        }
    }

    public List<table_zuoqi_model> GetZuoqiAll()
    {
        // Returns a new list of all rows, or null rather than an empty list when nothing is
        // loaded.
        if (datas.Count > 0)
        {
            return datas.Values.ToList();
        }

        return null;
    }

    /// <summary>
    /// 通过ID拿到序列化的坐骑表数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public table_zuoqi_model GetZuoqiTableById(int id)
    {
        if (datas.ContainsKey(id))
        {
            return datas[id];
        }

        return null;
    }

    public List<HKUIRareMountsInfoItemModel> GetItemModels()
    {
        var _listData = new List<HKUIRareMountsInfoItemModel>();
        // Adds one item per stage, built from that stage's first row (its avatar_id and id).
        // Sorting by id then puts the stages in id order.
        foreach (var kvp in stageFirstIdDic)
        {
            _listData.Add(new HKUIRareMountsInfoItemModel(GetZuoqiTableById(kvp.Value).avatar_id, kvp.Value));
        }

        return _listData.OrderBy(l => l.zuoqiModelId).ToList();
    }

    public table_zuoqi_model GetZuoqiNextLevel(table_zuoqi_model _currData)
    {
        // At the stage's last id, the next level lies in the next stage, so that stage's first row
        // is returned. The result is null when no later stage exists.
        if (StageLastIdDic[_currData.stage] == _currData.id)
        {
            if (stageFirstIdDic.ContainsKey(_currData.stage + 1))
            {
                return GetZuoqiTableById(stageFirstIdDic[_currData.stage + 1]);
            }
            else
            {
                return null;
            }
        }

        // Otherwise, a linear scan looks for the same-stage row whose level is one higher. For
        // example, stage 3 level 4 finds the stage 3 row with level 5, or null if there is none.
        foreach (var unit in datas)
        {
            if (unit.Value.stage != _currData.stage)
            {
                continue;
            }

            if (unit.Value.level == _currData.level + 1)
            {
                return unit.Value;
            }
        }

        return null;
    }

    public table_zuoqi_model GetLastLevelModel(int _stage)
    {
        // Both indexers throw KeyNotFoundException for an unknown stage, unlike the null-returning
        // lookups.
        return datas[StageLastIdDic[_stage]];
    }

    private void SetStageLastIdDic()
    {
        stageLastIdDic = new Dictionary<int, int>();
        // Mirrors the smallest-id pass in LoadTableData, but keeps the largest id per stage.
        foreach (var unit in datas)
        {
            if (!stageLastIdDic.ContainsKey(unit.Value.stage))
            {
                stageLastIdDic.Add(unit.Value.stage, unit.Value.id);
            }
            else
            {
                if (stageLastIdDic[unit.Value.stage] < unit.Value.id)
                {
                    stageLastIdDic[unit.Value.stage] = unit.Value.id;
                }
            }
        }
    }

    /// <summary>
    /// 根据阶数拿到上一个数据
    /// </summary>
    /// <param name="_stage"></param>
    /// <returns></returns>
    public table_zuoqi_model GetUpData(int _stage)
    {
        // Returns the previous stage's last row; for example, stage 3 gives the row with the
        // largest stage 2 id. The result is null when stage - 1 has no rows.
        if (StageLastIdDic.ContainsKey(_stage - 1))
        {
            return GetZuoqiTableById(StageLastIdDic[_stage - 1]);
        }

        return null;
    }

    /// <summary>
    /// 根据阶数拿到下一个数据
    /// </summary>
    /// <param name="_stage"></param>
    /// <returns></returns>
    public table_zuoqi_model GetNextData(int _stage)
    {
        // Returns the first row of the following stage, the same jump GetZuoqiNextLevel makes at a
        // stage end. The result is null when stage + 1 has no rows.
        if (stageFirstIdDic.ContainsKey(_stage + 1))
        {
            return GetZuoqiTableById(stageFirstIdDic[_stage + 1]);
        }

        return null;
    }
}
