/*
 * Holds one level of one mercenary skill as loaded: ids, display texts, icon and the skill points
 * for the next level; nothing is parsed, and CompatibleLocalFiled always returns false.
 */
using System;

/// <summary>
/// 佣兵技能表:一个技能的每一级一行
/// </summary>
[Serializable]
public class table_mercen_skill : HKDataModelInterface
{
    public int id;
    public int skill_id;
    public int skill_level;
    public string skill_name_i18n;
    public string skill_icon;
    public string des_i18n;
    public string effect_i18n;
    /// <summary>
    /// 升到下一级要的技能点，0为满级
    /// </summary>
    public int next_level_skill_point;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
