using System;

/// <summary>
/// 表格描述:变身等级表
/// 数据来源:表格导出generate
/// </summary>
[Serializable]
public class table_turned_level : HKDataModelInterface
{
    /// <summary>
    /// 编号
    /// </summary>
    public int id;

    /// <summary>
    /// 变身类型
    /// </summary>
    public int turned_type;

    /// <summary>
    /// 变身等级; every tenth level is an advancement step
    /// </summary>
    public int turned_level;

    /// <summary>
    /// 名称, '#'-separated
    /// </summary>
    public string name_i18n;

    /// <summary>
    /// 1 close combat, else long distance
    /// </summary>
    public int root_type;

    /// <summary>
    /// 升星消耗的道具
    /// </summary>
    public int need_item_id;

    /// <summary>
    /// 升星消耗的数量
    /// </summary>
    public int limit_soul_stone;

    /// <summary>
    /// 升到下一级的经验
    /// </summary>
    public int next_level_exp;

    /// <summary>
    /// 战力
    /// </summary>
    public int power;

    /// <summary>
    /// 属性
    /// </summary>
    public string stage_pro;

    /// <summary>
    /// 伤害加成
    /// </summary>
    public int add_hurt_add;

    /// <summary>
    /// 伤害减免
    /// </summary>
    public int add_hurt_red;

    /// <summary>
    /// 元素伤害加成
    /// </summary>
    public int add_elment_add_value;

    /// <summary>
    /// 元素伤害减免
    /// </summary>
    public int add_elment_red_value;

    /// <summary>
    /// 当前阶的星数: levels run in stages of ten ((turned_level - 1) / 10 + 1 is the stage, as
    /// SoulWeakenMainBtnInfo counts it), so this is the level's place within its stage. Whether it
    /// counts from 0 or 1 is a guess.
    /// </summary>
    public int StarCount
    {
        get { return (turned_level - 1) % 10; }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
