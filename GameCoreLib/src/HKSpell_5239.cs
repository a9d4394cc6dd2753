/*
 * Schedules three attack passes after SpellStart, at delays of 0.54, 0.91 and 1.5. Each pass runs
 * ExecuteHurt, which finds Enemy sprites around the owner with distance 6 and angle 180. It hands
 * one packaged attack per sprite found to CallInjuredFunction.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 法师-技能-雷引
/// </summary>
public class HKSpell_5239 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5239(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5239(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(0.54f);
        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(0.91f);
        GameCoreLib.Main.timerManager.Make(ExecuteHurt).Delay(1.5f);
    }

    void ExecuteHurt()
    {
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(this.owner.HKTransform, 6, 180, this.owner, HKSpriteDefine.HKSpritePower.Enemy);
        for (int i = 0; i < list.Count; i++)
        {
            HKSpriteL sp = list[i];
            // Null entries are skipped instead of ending the loop, so one missing sprite does not
            // stop the rest of the pass.
            if (null == sp)
                continue;

            HKAttackParams htParams = PackageAttackParams(owner, sp);
            CallInjuredFunction(htParams);
        }
    }
}
