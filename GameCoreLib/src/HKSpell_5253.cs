/*
 * Makes a burst of repeated hits and then one wider hit. At 0.362 after SpellStart it starts an
 * Interval(0.15f, 4) timer that calls ExecuteHurt with distance 6 and angle 180. Separately, at
 * 1.5, it calls ExecuteHurt with distance 8 and angle 180.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
/// <summary>
/// 法师-技能-无明杖
/// </summary>
public class HKSpell_5253 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5253(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5253(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        GameCoreLib.Main.timerManager.Make(()
        => {
            // This timer is nested inside the delay, so the repeating ticks start only after
            // 0.362. The 1.5 timer is scheduled independently of them.
            GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(6, 180); }).Interval(0.15f, 4);
        }).Delay(0.362f);

        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(8, 180); }).Delay(1.5f);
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
