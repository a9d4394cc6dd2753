using System;

/// <summary>
/// 表格描述:装备部位升星总等级加成表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_equip_postion_shengxing_ext : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 升星总等级
    /// </summary>
    public int level_count;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
