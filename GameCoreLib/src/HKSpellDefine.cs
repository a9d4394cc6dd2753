/// <summary>
/// 技能相关的定义
/// </summary>
public class HKSpellDefine
{
    /// <summary>
    /// 技能快捷键（技能按钮）。The order follows the key index of the spell table (see
    /// TranslateIndexToShortKey); guessed.
    /// </summary>
    public enum SpellShortKey
    {
        None = -1,
        NormalAttack = 0,
        spell00 = 1,
        Spell01 = 2,
        Spell02 = 3,
        Spell03 = 4,
        Spell04 = 5,
    }

    /// <summary>
    /// 技能播放阶段：A1动作前，A2动作中（有位移和特效），A3收招
    /// </summary>
    public enum SpellPlayStage
    {
        A1,
        A2,
        A3,
    }

    /// <summary>
    /// 技能阶段变化（HKSpellBaseDataL.StageChangeEvent）
    /// </summary>
    public enum SpellStageType
    {
        Spell_Starting,
        Spell_End,
    }

    /// <summary>
    /// 攻击范围：Round圆形（参数：半径），Line矩形（参数：宽、长）
    /// </summary>
    public enum AttackRangeType
    {
        Round,
        Line,
    }

    /// <summary>
    /// 技能表的快捷键序号转成快捷键；超出范围的为None
    /// </summary>
    public static SpellShortKey TranslateIndexToShortKey(int _index)
    {
        if (_index < (int)SpellShortKey.NormalAttack || _index > (int)SpellShortKey.Spell04)
        {
            return SpellShortKey.None;
        }
        return (SpellShortKey)_index;
    }
}
