/*
 * Centres the attacks on two weapon bones instead of the owner. SpellStart finds both bones by
 * name, stops if either is missing, and binds one effect to each bone. After 0.666 it starts an
 * Interval(0.2f, 4) timer, and each tick runs ExecuteHurt once per bone with distance 3 and angle
 * 180.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 法师-技能-未知
/// </summary>
public class HKSpell_5251 : HKSpellDataL
{
    string weapon01 = "Bip001 Prop1";

    string weapon02 = "Bip001 Prop2";

    Transform weapon01Transform;
    Transform weapon02Transform;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5251(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5251(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        weapon01Transform = HKFindTools.GetControlInChildren(owner.HKTransform, weapon01);
        weapon02Transform = HKFindTools.GetControlInChildren(owner.HKTransform, weapon02);

        // Returning here skips both effects and every attack timer, so if either bone is absent
        // nothing happens beyond the base start.
        if (null == weapon01Transform || null == weapon02Transform)
            return;

        HKEffectDataBase createEffect = new HKEffectDataBase
        {
            path = "FX/CH/CH_N025/FX_CH_N025_Jisha_Prop_01",
            effectBindPosType = EffectBindPosType.BindName,
            bindName = weapon01
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(createEffect, owner.gameObject);

        createEffect = new HKEffectDataBase
        {
            path = "FX/CH/CH_N025/FX_CH_N025_Jisha_Prop_02",
            effectBindPosType = EffectBindPosType.BindName,
            bindName = weapon02
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(createEffect, owner.gameObject);

        GameCoreLib.Main.timerManager.Make(() =>
        {
            // The repeating timer is created only once the outer 0.666 delay has passed, and its
            // callbacks read the bone transforms stored in the fields.
            GameCoreLib.Main.timerManager.Make(()
            => {
                ExecuteHurt(weapon01Transform, 3, 180);
                ExecuteHurt(weapon02Transform, 3, 180);
            }).Interval(0.2f, 4);
        }).Delay(0.666f);
    }

    void ExecuteHurt(Transform _transform, float _distance, float _angle)
    {
        // The search is centred on the given transform, so each bone gives its own list. A sprite
        // found near both bones therefore gets two attacks per tick.
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.Instance.FindSpritesByTransform(_transform, _distance, _angle, this.owner, HKSpriteDefine.HKSpritePower.Enemy);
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
