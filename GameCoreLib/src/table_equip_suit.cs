using System;
using System.Collections.Generic;

/// <summary>
/// 表格描述:装备套装表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_equip_suit : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 职业
    /// </summary>
    public int occ_id;

    /// <summary>
    /// 装备阶数
    /// </summary>
    public int equip_step;

    /// <summary>
    /// 需要的装备件数
    /// </summary>
    public int equip_num;

    /// <summary>
    /// 套装的生命、攻击、防御加成
    /// </summary>
    public int hp;
    public int atk;
    public int def;

    /// <summary>
    /// 套装属性, "key#value" joined by '|'
    /// </summary>
    public string propertys;

    /// <summary>
    /// 套装属性, parsed from propertys when the table loads.
    /// </summary>
    [NonSerialized]
    public List<HKProperty> baseProperty = new List<HKProperty>();

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
