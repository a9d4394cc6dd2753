/*
 * Makes two hits over a fixed area. SpellStart schedules ExecuteHurt at 0.4 and 0.8. Each call
 * searches Enemy sprites around the owner with distance 4 and angle 60 and passes an attack for
 * each non-null sprite found.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 法师-技能-电浆爆破
/// </summary>
public class HKSpell_5250 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5250(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5250(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        // The method group can be passed directly because ExecuteHurt takes no arguments, so both
        // hits use the same hard-coded area.
        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(0.4f);
        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(0.8f);
    }

    void ExecuteHurt()
    {
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(this.owner.HKTransform, 4, 60, this.owner, HKSpriteDefine.HKSpritePower.Enemy);
        for (int i = 0; i < list.Count; i++)
        {
            HKSpriteL sp = list[i];
            if (null == sp)
                continue;

            HKAttackParams htParams = PackageAttackParams(owner, sp);
            CallInjuredFunction(htParams);
        }
    }
}
