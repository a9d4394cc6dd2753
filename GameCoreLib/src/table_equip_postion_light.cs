using System;

/// <summary>
/// 表格描述:装备部位发光表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_equip_postion_light : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 宝石等级
    /// </summary>
    public int stone_level;

    /// <summary>
    /// 名称
    /// </summary>
    public string stone_name_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
