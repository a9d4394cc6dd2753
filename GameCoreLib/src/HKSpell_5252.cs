/*
 * Plays an effect on the owner right away and then runs three attack passes. Timers at 0.478 and
 * 0.824 use distance 4 and angle 60, and a third at 1.489 widens to distance 6 and angle 180.
 * Every pass searches Enemy sprites around the owner and attacks each non-null one once.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;
/// <summary>
/// 法师-技能-未知
/// </summary>
public class HKSpell_5252 : HKSpellDataL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data"></param>
    /// <param name="_owner"></param>
    public HKSpell_5252(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {

    }
    public HKSpell_5252(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {

    }

    public override void SpellStart()
    {
        base.SpellStart();

        HKEffectDataBase kEffectDataBase = new HKEffectDataBase
        {
            path = "FX/CH/CH_N025/FX_CH_N025_guizhan_02",
            effectBindPosType = EffectBindPosType.None,
            IsRelativelyCoordinate = true
        };
        // The effect starts in SpellStart itself, before any timer fires, so it begins at cast
        // time while the attacks are delayed.
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(kEffectDataBase, owner.gameObject);

        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(4, 60); }).Delay(0.478f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(4, 60); }).Delay(0.824f);
        GameCoreLib.Main.timerManager.Make(() => { ExecuteHurt(6, 180); }).Delay(1.489f);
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
