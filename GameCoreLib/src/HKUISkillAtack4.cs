using UnityEngine;
using ElnoDex;

/// <summary>
/// 战斗界面 4技能
/// </summary>
public class HKUISkillAtack4 : HKUISkillAttack
{
    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        // Same stage wiring as the other skill buttons, for the fourth skill slot.
        UIEventListener.Get(gameObject).onPress = press;
        HKSpellBaseDataL.StageChangeEvent += HKSpellDataL_StageChangeEvent;
    }
    /// <summary>
    /// 获得技能组
    /// </summary>
    public override HKSpellDefine.SpellShortKey getSkillGroup()
    {
        return HKSpellDefine.SpellShortKey.Spell04;
    }
}
