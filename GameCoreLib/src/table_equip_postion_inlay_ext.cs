using System;

/// <summary>
/// 表格描述:装备部位镶嵌总等级加成表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_equip_postion_inlay_ext : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 宝石总等级
    /// </summary>
    public int count_level;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
