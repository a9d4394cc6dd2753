/*
 * Answers lookups on the difficulty table by instance id and difficulty level, using linear
 * searches over the raw rows.
 */
using System.Collections.Generic;

/// <summary>
/// 神陨之地的副本难度表
/// </summary>
[DataManager("syzd_config")]
public class HKSyzdConfigManager : DataBaseManager<HKSyzdConfigManager, table_syzd_config>
{
    /// <summary>
    /// 某副本的全部难度，按难度从低到高
    /// </summary>
    public List<table_syzd_config> GetAllDiffDataByInstanceID(int _instanceId)
    {
        var list = rawDatas.FindAll(l => l.instance_id == _instanceId);
        // List.Sort is not stable, so rows that share a diff_level may come back in any order.
        list.Sort((a, b) => a.diff_level.CompareTo(b.diff_level));
        return list;
    }

    /// <summary>
    /// 某副本的某难度，没有返回null
    /// </summary>
    public table_syzd_config GetDataByInstanceIDAndDiffLevel(int _instanceId, int _diffLevel)
    {
        return rawDatas.Find(l => l.instance_id == _instanceId && l.diff_level == _diffLevel);
    }

    /// <summary>
    /// 难度的名字，没有这个难度返回空串
    /// </summary>
    public string GetDataByDiffLevel(int _diffLevel)
    {
        // Takes the first row with this level from any instance, so the name shown is that row's
        // name.
        var data = rawDatas.Find(l => l.diff_level == _diffLevel);
        return data != null ? data.diff_name_i18n : string.Empty;
    }
}
