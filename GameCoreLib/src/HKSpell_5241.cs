/*
 * Makes one delayed strike with an effect. At 1.836 after SpellStart, a single timer spawns the
 * effectPath effect on the owner. It then stores the Enemy sprites found with distance 15 and
 * angle 45 in targetSprites and runs ExecuteHurt over that stored list. AutoFindTarget is
 * overridden to return null.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 法师-技能-大雷域
/// </summary>
public class HKSpell_5241 : HKSpellDataL
{
    float[] lineParams = { 5, 10 };

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5241(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5241(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    string effectPath = "FX/CH/CH_M143/FX_CH_M143@Zhongchui";
    public override void SpellStart()
    {
        base.SpellStart();

        // The effect, the target search and the attack share one callback, so they run in the same
        // tick in this order.
        GameCoreLib.Main.timerManager.Make(() =>
        {
            HKEffectDataBase createEffect = new HKEffectDataBase
            {
                path = effectPath,
                effectBindPosType = EffectBindPosType.None,
                IsRelativelyCoordinate = true,
                relativelybindLocalAngle = true,
            };
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(createEffect, owner.gameObject);

            targetSprites = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(this.owner.HKTransform, 15, 45, this.owner, HKSpriteDefine.HKSpritePower.Enemy);

            ExecuteHurt();
        }).Delay(1.836f);
    }

    List<HKSpriteL> targetSprites;

    void ExecuteHurt()
    {
        // Stops if the search gave no list at all; null entries inside a list are skipped one by
        // one below.
        if (targetSprites == null)
            return;

        for (int i = 0; i < targetSprites.Count; i++)
        {
            HKSpriteL sp = targetSprites[i];
            if (null == sp)
                continue;

            HKAttackParams htParams = PackageAttackParams(owner, sp);
            CallInjuredFunction(htParams);
        }
    }

    public override HKSpriteL AutoFindTarget()
    {
        // Returns null in every case instead of choosing a target.
        return null;
    }
}
