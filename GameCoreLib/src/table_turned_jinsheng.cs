using System;

/// <summary>
/// 表格描述:变身进阶表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_turned_jinsheng : HKDataModelInterface
{
    /// <summary>
    /// type*100+进阶等级
    /// </summary>
    public int id;

    /// <summary>
    /// 名称
    /// </summary>
    public string name_i18n;

    /// <summary>
    /// 品质
    /// </summary>
    public int grade;

    /// <summary>
    /// 消耗, '&'-separated itemId#count
    /// </summary>
    public string need_item;

    /// <summary>
    /// 进阶属性, '&'-separated propertyId#percent
    /// </summary>
    public string stage_pro;

    /// <summary>
    /// 战力
    /// </summary>
    public int power;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
