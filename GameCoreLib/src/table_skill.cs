using System;
using System.Collections.Generic;

/// <summary>
/// One skill.
/// </summary>
[Serializable]
public class table_skill : HKDataModelInterface
{
    public int id;
    public string skill_name_i18n;
    public string skill_icon;
    public string tips_i18n;
    public int unlock_level;
    public float cool_time;
    public float spell_attack_distance;
    /// <summary>
    /// 所属职业/形态（HKSpriteDefine.HKPlayerState 的值）
    /// </summary>
    public int occupation;
    /// <summary>
    /// 连击序号：普通攻击按它排序，小于0的算普通攻击
    /// </summary>
    public int combo_index;
    /// <summary>
    /// 技能优先级：正在放的技能优先级更低时才会被新技能打断
    /// </summary>
    public int priority;
    /// <summary>
    /// 技能类型，'#'分隔（值见 SpellTypeEnum），装载后拆到 SpellTypeList
    /// </summary>
    public string spell_type;

    /// <summary>
    /// 技能类型（SpellTypeEnum 的值），由 spell_type 拆出
    /// </summary>
    [NonSerialized]
    public List<int> SpellTypeList = new List<int>();
    /// <summary>
    /// 技能上镶的符文id
    /// </summary>
    [NonSerialized]
    public List<int> RunesList = new List<int>();
    /// <summary>
    /// 连击中可接的下一个技能id
    /// </summary>
    [NonSerialized]
    public Dictionary<int, int> NextSpellDic = new Dictionary<int, int>();
    /// <summary>
    /// 是否普通攻击（AI 装载技能时标记）
    /// </summary>
    [NonSerialized]
    public bool IsNormalAttack;

    /// <summary>
    /// 把 spell_type 拆进 SpellTypeList（非整数的片段跳过）
    /// </summary>
    public void ParseSpellType()
    {
        if (SpellTypeList == null)
        {
            SpellTypeList = new List<int>();
        }
        SpellTypeList.Clear();
        if (string.IsNullOrEmpty(spell_type))
        {
            return;
        }
        string[] parts = spell_type.Split('#');
        for (int i = 0; i < parts.Length; i++)
        {
            int value;
            if (int.TryParse(parts[i], out value))
            {
                SpellTypeList.Add(value);
            }
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
