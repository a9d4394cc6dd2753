/*
 * Makes two hits. SpellStart schedules ExecuteHurt at 0.31 and 0.79, both with distance 4 and
 * angle 60. Each call searches Enemy sprites around the owner and sends one packaged attack per
 * non-null sprite to CallInjuredFunction.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 法师-技能-未知
/// </summary>
public class HKSpell_5243 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5243(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5243(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(4, 60); }).Delay(0.31f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(4, 60); }).Delay(0.79f);
    }

    void ExecuteHurt(float _distance, float _angle)
    {
        // The search runs again on each hit, so a sprite still in range at 0.79 reaches
        // CallInjuredFunction twice in total.
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(this.owner.HKTransform, _distance, _angle, this.owner, HKSpriteDefine.HKSpritePower.Enemy);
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
