/*
 * Runs two timed attack passes after SpellStart, at delays of 0.51 and 1.045. Each pass calls
 * ExecuteHurt, which asks the sprite manager for Enemy sprites around the owner's transform with
 * distance 4 and angle 60. It then passes one packaged attack per non-null sprite to
 * CallInjuredFunction.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 法师-技能-四季细雨
/// </summary>
public class HKSpell_5238 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5238(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5238(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        // Each pass has its own timer and searches again when it fires, so targets are not fixed
        // at cast time.
        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(0.51f);
        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(1.045f);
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
