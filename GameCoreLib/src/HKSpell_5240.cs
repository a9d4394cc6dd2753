/*
 * Makes one delayed strike. SpellStart runs the base start and then a single timer. After 2.176
 * that timer finds Enemy sprites around the owner with distance 8 and angle 180 and passes one
 * attack per non-null sprite to CallInjuredFunction.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 法师-技能-未知
/// </summary>
public class HKSpell_5240 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5240(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5240(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(2.176f);
    }

    void ExecuteHurt()
    {
        // The lookup happens when the timer fires, so the target set reflects the scene at that
        // moment, not at cast time.
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(this.owner.HKTransform, 8, 180, this.owner, HKSpriteDefine.HKSpritePower.Enemy);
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
