using System;

/// <summary>
/// 表格描述:变身开启条件表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_turned_open_conditions : HKDataModelInterface
{
    /// <summary>
    /// 变身类型
    /// </summary>
    public int id;

    /// <summary>
    /// 开启消耗的道具
    /// </summary>
    public int open_item_id;

    /// <summary>
    /// 开启消耗的数量
    /// </summary>
    public int open_item_num;

    /// <summary>
    /// 开启条件描述
    /// </summary>
    public string target_desc_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
