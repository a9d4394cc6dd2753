using System;

/// <summary>
/// 表格描述:技能升级表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_skill_upgrade : HKDataModelInterface
{
    /// <summary>
    /// 技能id
    /// </summary>
    public int id;

    /// <summary>
    /// 技能等级
    /// </summary>
    public int level;

    /// <summary>
    /// 技能名称
    /// </summary>
    public string skill_name_i18n;

    /// <summary>
    /// 技能描述
    /// </summary>
    public string skill_des_i18n;

    /// <summary>
    /// 技能效果, '#'-separated
    /// </summary>
    public string effect_i18n;

    /// <summary>
    /// 是否为突破
    /// </summary>
    public bool stage;

    /// <summary>
    /// 学习需要的角色等级
    /// </summary>
    public int study_level;

    /// <summary>
    /// 学习消耗的技能点
    /// </summary>
    public int study_skill_point;

    /// <summary>
    /// 学习消耗的金币
    /// </summary>
    public int study_mondy;

    /// <summary>
    /// 学习消耗的变身道具数量
    /// </summary>
    public int study_turned_item_num;

    /// <summary>
    /// 加成属性类型, 0 when the level adds none
    /// </summary>
    public int add_pro_type;

    /// <summary>
    /// 加成属性值
    /// </summary>
    public float add_pro_value;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
