using System;

/// <summary>
/// 表格描述:神兵表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_weapon : HKDataModelInterface
{
    /// <summary>
    /// 神兵id
    /// </summary>
    public int id;

    /// <summary>
    /// 神兵对应的道具id
    /// </summary>
    public int item_id;

    /// <summary>
    /// 神兵的外观模型id
    /// </summary>
    public int item_model_id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
