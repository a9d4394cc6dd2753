/*
 * Loads the level_consume table into a dictionary keyed by level and looks rows up by level. It
 * also declares table_last_open_window, a plain serializable id and description record.
 */
using CatLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;


[Hotfix]

[Serializable]
public class table_last_open_window
{
    public int id;
    public string des;
}

/// <summary>
/// 养成等级表
/// </summary>
[DataManager("level_consume", null)]
public class LevelConsumeManager : DataBaseManager<LevelConsumeManager, table_level_consume>
{
    public Dictionary<int, table_level_consume> Data = new Dictionary<int, table_level_consume>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        //配置解析
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var item = rawDatas[i];
            // When several rows share a level, the first row in rawDatas wins and later duplicates
            // are dropped.
            if (!Data.ContainsKey(item.level))
            {
                Data.Add(item.level, item);
            }
        }
    }

    /// <summary>
    /// Returns null instead of throwing when no row has this level.
    /// </summary>
    public table_level_consume GetDataByLevel(int _level)
    {
        table_level_consume data = null;
        if (Data.TryGetValue(_level, out data))
        {
            return data;
        }

        return null;
    }
}

[System.Serializable]
public class table_level_consume : HKDataModelInterface
{
    public int level;
    public int yanmoji;

    public bool CompatibleLocalFiled(string _filedName, System.Object _fieldValue)
    {
        return false;
    }
}
