/*
 * Makes three hits over one fixed area. Timers at 0.215, 0.6 and 1.13 after SpellStart each call
 * ExecuteHurt with distance 6 and angle 60. ExecuteHurt finds Enemy sprites around the owner and
 * sends one attack per non-null sprite.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 法师-技能-片雷刮风
/// </summary>
public class HKSpell_5244 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5244(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5244(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        // The three timers are independent, so a sprite that stays in range through all of them
        // gets three separate attacks.
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(6, 60); }).Delay(0.215f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(6, 60); }).Delay(0.6f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(6, 60); }).Delay(1.13f);
    }

    void ExecuteHurt(float _distance, float _angle)
    {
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
