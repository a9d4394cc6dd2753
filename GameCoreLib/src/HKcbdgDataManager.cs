/*
 * Indexes the cbdg_data rows by id and answers lookups by id or by scene id, and can also return
 * every row as a list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//成就定国表
[DataManager("cbdg_data")]
public class HKcbdgDataManager : DataBaseManager<HKcbdgDataManager, table_cbdg_data>
{
    private readonly Dictionary<int, table_cbdg_data> datas = new Dictionary<int, table_cbdg_data>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var _rawData = rawDatas[i];
            // Dictionary.Add throws ArgumentException on a repeated id, and a null row throws too,
            // so the table needs unique ids and no null rows.
            datas.Add(_rawData.id, _rawData);
        }
    }

    public table_cbdg_data GetDataById(int _id)
    {
        if (datas.TryGetValue(_id, out var value))
            return value;
        return null;
    }

    public List<table_cbdg_data> GetDataAll()
    {
        return datas.Values.ToList();
    }

    public table_cbdg_data GetDataBySceneId(int _sceneId)
    {
        // Linear scan that returns the first row with that scene_id in dictionary enumeration
        // order, or null when none matches.
        foreach (var item in datas)
            if (item.Value.scene_id == _sceneId)
                return item.Value;
        return null;
    }
}
