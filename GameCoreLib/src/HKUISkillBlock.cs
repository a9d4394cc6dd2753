using ElnoDex;

/// <summary>
/// 战斗界面 0技能
/// </summary>
public class HKUISkillBlock : HKUISkillAttack
{
    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        // Press only; this button does not subscribe to stage changes, so its icon never swaps.
        UIEventListener.Get(gameObject).onPress = press;
    }
    /// <summary>
    /// 获得技能组
    /// </summary>
    public override HKSpellDefine.SpellShortKey getSkillGroup()
    {
        return HKSpellDefine.SpellShortKey.spell00;
    }
}
