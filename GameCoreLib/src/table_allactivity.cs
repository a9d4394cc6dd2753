using System;

/// <summary>
/// 表格描述:活动总表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_allactivity : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 列表类型, what HKAllActivityDataManager.GetActivityListByType selects on (2, 3 and 4 are
    /// asked for); the column name is a guess.
    /// </summary>
    public int list_type;

    /// <summary>
    /// 活动类型: 2 maps to a module through table_activity, 3 uses activity_id as the module id
    /// </summary>
    public int activity_type;

    /// <summary>
    /// 活动id
    /// </summary>
    public int activity_id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
