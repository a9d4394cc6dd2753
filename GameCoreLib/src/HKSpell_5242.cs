/*
 * Makes three hits, and the last one reaches further. Timers at 0.175 and 0.365 call ExecuteHurt
 * with distance 4 and angle 60, and a third at 0.75 uses distance 8 and angle 60. Each call
 * searches Enemy sprites around the owner and passes one attack per non-null sprite to
 * CallInjuredFunction.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 法师-技能-未知
/// </summary>
public class HKSpell_5242 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5242(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5242(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(4, 60); }).Delay(0.175f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(4, 60); }).Delay(0.365f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(8, 60); }).Delay(0.75f);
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

    /// <summary>
    /// The empty override does not call the base implementation, so nothing runs on the attack key
    /// frame. Attacks come only from the timers set in SpellStart.
    /// </summary>
    public override void AttackKeyFrame()
    {
    }
}
