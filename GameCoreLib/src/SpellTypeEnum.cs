/// <summary>
/// 技能类型，table_skill.SpellTypeList里的值。The numbers are guessed: the PVP AI casts spells whose
/// type list holds 0 or 4, so those are taken as the normal attack and the active skill.
/// </summary>
public enum SpellTypeEnum
{
    普通攻击 = 0,
    主动技 = 4,
    主动技_持续性 = 5,
}
