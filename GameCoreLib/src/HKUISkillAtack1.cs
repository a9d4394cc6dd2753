using ElnoDex;
using UnityEngine;

/// <summary>
/// 战斗界面 1技能
/// </summary>
public class HKUISkillAtack1 : HKUISkillAttack
{
    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        // Two-stage skills swap the icon on stage change events from the spell data.
        HKSpellBaseDataL.StageChangeEvent += HKSpellDataL_StageChangeEvent;
        UIEventListener.Get(gameObject).onPress = press;
    }
    /// <summary>
    /// 获得技能组
    /// </summary>
    public override HKSpellDefine.SpellShortKey getSkillGroup()
    {
        return HKSpellDefine.SpellShortKey.Spell01;
    }
}
