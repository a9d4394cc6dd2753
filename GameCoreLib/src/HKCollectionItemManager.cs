/*
 * Indexes the collection_item table by id for reads of the whole table or a single row. Each row
 * holds a collectable's countdowns, 3D model, effects and disappearance audio. Reads return
 * nothing until LoadTableData has filled the map.
 */
using System.Collections.Generic;
using System;
using RadicalFramework;
using System.Linq;

[DataManagerAttribute("collection_item")]
public class HKCollectionItemManager : DataBaseManager<HKCollectionItemManager, table_collection_item>
{
    private readonly Dictionary<int, table_collection_item> modes = new Dictionary<int, table_collection_item>();
    
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_collection_item table = rawDatas[i];
            // Dictionary.Add throws on a repeated id, so the table must not contain duplicate ids,
            // or loading stops at that row.
            modes.Add(table.id, table);
        }
    }

    /// <summary>
    /// 获取所有数据
    /// </summary>
    /// <returns></returns>
    public List<table_collection_item> GetAll()
    {
        // Returns null, not an empty list, when the table has no rows, so callers must check for
        // null.
        if (modes.Count > 0)
        {
            return modes.Values.ToList();
        }
        return null;
    }

    /// <summary>
    /// 根据id获取一条数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public table_collection_item GetDataById(int _id)
    {
        // An unknown id gives null.
        if(modes.ContainsKey(_id))
        {
            return modes[_id];
        }
        return null;      
    }
}

/// <summary>
/// 宝箱开启表
/// </summary>
[Serializable]
public class table_collection_item : HKDataModelInterface
{
    /// <summary>
    /// id
    /// </summary>
    public int id;
    public string name_i18n;
    /// <summary>
    /// 需要倒计时
    /// </summary>
    public int need_time;
    /// <summary>
    /// 上桌场景关联3D模型
    /// </summary>
    public string scene_3dmodel;
    /// <summary>
    /// 采集时播出特效
    /// </summary>
    public string effect;
    /// <summary>
    /// 特效挂点名
    /// </summary>
    public string effect_Postion;
    /// <summary>
    /// 采集后倒计时消失
    /// </summary>
    public int clear_time;
    /// <summary>
    /// 消失特效
    /// </summary>
    public string dead_effect;
    /// <summary>
    /// 消失音效
    /// </summary>
    public string dead_audio;

    /// <summary>
    /// Reports false for any field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
