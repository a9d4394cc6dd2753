/*
 * Caches the feature description table by id after loading, so each lookup is a single dictionary
 * read. GetContent_i18nById builds on GetModelDescTableById and turns a missing row into an empty
 * string.
 */
using System.Collections.Generic;

/// <summary>
/// 功能介绍文字表
/// </summary>
[DataManager("model_desc")]
public class HKModelDescModelManager : DataBaseManager<HKModelDescModelManager, table_model_desc>
{
    private Dictionary<int, table_model_desc> idDic = new Dictionary<int, table_model_desc>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        // The base load must run first to fill rawDatas; when ids repeat, the last row is kept.
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            idDic[rawDatas[i].id] = rawDatas[i];
        }
    }

    /// <summary>
    /// 没有这条介绍返回null
    /// </summary>
    public table_model_desc GetModelDescTableById(int _id)
    {
        table_model_desc data;
        // On a miss TryGetValue leaves data null, and that null is what gets returned.
        idDic.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 介绍的文字，没有这条介绍返回空串
    /// </summary>
    public string GetContent_i18nById(int _id)
    {
        table_model_desc data = GetModelDescTableById(_id);
        return data != null ? data.content_i18n : string.Empty;
    }
}
