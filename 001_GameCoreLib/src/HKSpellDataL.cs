using System;

/// <summary>
/// 技能的基类：快捷键与冷却。HKSpell_&lt;技能id&gt;类是各个技能的具体逻辑。
/// </summary>
public partial class HKSpellDataL : HKSpellBaseDataL
{
    /// <summary>
    /// 热更脚本名
    /// </summary>
    public string scriptName;
    /// <summary>
    /// 快捷键（技能按钮）
    /// </summary>
    public HKSpellDefine.SpellShortKey SpellShortKey = HKSpellDefine.SpellShortKey.None;
    /// <summary>
    /// 同一快捷键上排在第一个之后的技能没有冷却
    /// </summary>
    public bool IsCdZero;
    /// <summary>
    /// 运行时的冷却时间（秒）
    /// </summary>
    public float RunTimeCD;
    /// <summary>
    /// 剩余冷却，大于0表示在冷却中
    /// </summary>
    public float cdRts;

    public HKSpellDataL()
    {
    }

    public HKSpellDataL(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
        if (null != _data)
        {
            RunTimeCD = _data.cool_time;
        }
    }

    public HKSpellDataL(table_skill _data, HKSpriteL _owner, string scriptName) : this(_data, _owner)
    {
        this.scriptName = scriptName;
    }

    /// <summary>
    /// 按技能id创建技能：有HKSpell_id（或HkSpell_id）类时创建它，否则创建HKSpellDataL
    /// </summary>
    public static HKSpellDataL Create(table_skill _data, HKSpriteL _owner)
    {
        Type type = Type.GetType("HKSpell_" + _data.id) ?? Type.GetType("HkSpell_" + _data.id);
        if (null != type && typeof(HKSpellDataL).IsAssignableFrom(type))
        {
            if (null != type.GetConstructor(new[] { typeof(table_skill), typeof(HKSpriteL) }))
            {
                return (HKSpellDataL)Activator.CreateInstance(type, _data, _owner);
            }
            // Some spells only have a parameterless constructor; they get their data afterwards.
            HKSpellDataL spell = (HKSpellDataL)Activator.CreateInstance(type);
            spell.Data = _data;
            spell.Owner = _owner;
            spell.RunTimeCD = _data.cool_time;
            return spell;
        }
        return new HKSpellDataL(_data, _owner);
    }
}
