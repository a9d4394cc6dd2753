/*
 * Loads the guide function detail table and indexes its rows by id. Each row's "position" text is
 * parsed into positionVector3 before the row is stored. After loading, rows can be fetched by id,
 * or gathered by type and sorted by level_limit. Lookups only see what LoadTableData has stored,
 * so it must run first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

///<summary>
///引导功能详情刷表
///</summary>
[DataManager("guide_function_details")]
public class HKGuideFunctionDetailsDataManager : DataBaseManager<HKGuideFunctionDetailsDataManager, table_guide_function_details>
{
    public Dictionary<int, table_guide_function_details> guideFunctionDetailsModels = new Dictionary<int, table_guide_function_details>();

    public HKGuideFunctionDetailsDataManager() : base() {}

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        // When ids repeat, the first row wins. Later rows with the same id are skipped and never
        // have their position parsed.
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var details = rawDatas[i];

            if (guideFunctionDetailsModels.ContainsKey(details.id) == false)
            {
                AnalysisPosition(details);
                guideFunctionDetailsModels.Add(details.id, details);
            }
        }
    }

    public void AnalysisPosition(table_guide_function_details details)
    {
        if (string.IsNullOrEmpty(details.position))
        {
            return;
        }

        // The expected format is "x|y|z", so "1.5|0|2" becomes (1.5, 0, 2). Any other part count
        // leaves positionVector3 unchanged. A non-numeric part makes float.Parse throw.
        var values = details.position.Split('|');
        if (values.Length != 3)
        {
            return;
        }

        details.positionVector3 = new Vector3(float.Parse(values[0]), float.Parse(values[1]), float.Parse(values[2]));
    }
    #region 外部接口

    public table_guide_function_details GetGuideFunctionDetailById(int _id)
    {
        table_guide_function_details _back = null;

        // TryGetValue sets _back to null on a miss, so an unknown id returns null.
        if (guideFunctionDetailsModels.TryGetValue(_id, out _back))
        {
        }
        return _back;
    }

    public List<table_guide_function_details> GetGuideFunctionDetailsModelListByType(int _type)
    {
        var _list = new List<table_guide_function_details>();

        var _level = HKSpriteManager.GetInstance().Hero.Data.level;
        foreach (var _model in guideFunctionDetailsModels.Values)
        {
            if (_model.type == _type)
            {
                _list.Add(_model);
            }
        }

        // Sorts ascending by level_limit. List.Sort is not stable, so rows with equal limits may
        // come back in any order.
        _list.Sort((a, b) => { return a.level_limit.CompareTo(b.level_limit); });
        return _list;
    }

    #endregion
}
