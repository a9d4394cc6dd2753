/*
 * Makes a single strike. At 0.6 after SpellStart, one timer calls ExecuteHurt with distance 6 and
 * angle 180. That call queries Enemy sprites around the owner and sends one packaged attack per
 * non-null sprite to CallInjuredFunction.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 法师-技能-未知
/// </summary>
public class HKSpell_5245 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5245(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5245(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(6, 180); }).Delay(0.6f);
    }

    void ExecuteHurt(float _distance, float _angle)
    {
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(this.owner.HKTransform, _distance, _angle, this.owner, HKSpriteDefine.HKSpritePower.Enemy);
        for (int i = 0; i < list.Count; i++)
        {
            HKSpriteL sp = list[i];
            // A null entry is skipped rather than ending the loop, so the remaining sprites in the
            // list are still attacked.
            if (null == sp)
                continue;

            HKAttackParams htParams = PackageAttackParams(owner, sp);
            CallInjuredFunction(htParams);
        }
    }
}
