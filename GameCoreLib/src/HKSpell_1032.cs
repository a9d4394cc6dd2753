/*
 * Spawns a looping effect on the owner at start, then on the key frame hits enemies around the
 * effect's Animator children one after another. A timer fires three times, 0.15 seconds apart;
 * each tick uses the Animator at the current count as a search centre and calls CalHurt with that
 * count, which raises the down force by one per tick.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 苦痛之痕 1032
/// </summary>
public class HKSpell_1032 : HKPlayerSpell
{
    public HKSpell_1032(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
    }

    public HKSpell_1032(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {
    }
    /// <summary>
    /// 特效节点
    /// </summary>
    GameObject effectGo;
    public override void SpellStart()
    {
        base.SpellStart();
        HKEffectDataBase effectData = new HKEffectDataBase { path = "FX/CH/CH_Evil_Du/FX_CH_Evil_Du_Skill_Juchui_Loop" ,IsRelativelyCoordinate = true,relativelybindLocalAngle = true};
        effectGo = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, owner.gameObject);
    }
    public override void AttackStartEvent()
    {
        base.AttackStartEvent();
    }
    
    public override void AttackEndEvent()
    {
        base.AttackEndEvent();
    }
    /// <summary>
    /// 关键帧调用
    /// </summary>
    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();

        // Reads effectGo, which SpellStart sets, so the key frame depends on the effect having
        // been spawned.
        Animator[] animators = effectGo.GetComponentsInChildren<Animator>();
        int count = 0;
        vp_Timer.In(0,delegate()
        {
            // A destroyed Animator ends the tick before count advances, so the next tick retries
            // the same index.
            if (null == animators[count] || null == animators[count].gameObject)
                {
                    return;
                }
            List<HKSpriteL> findSprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(animators[count].transform, 3f, 180,
            owner, HKSpriteDefine.HKSpritePower.Enemy);

            foreach (HKSpriteL findSprite in findSprites)
            {
                
                CalHurt(findSprite, count);
            }
            count++;
        },3,0.15f);

    }
    public void CalHurt(HKSpriteL findSprite, int hurtCount)
    {
        // Buff 1014 is applied before the damage call.
        findSprite.AddBuff(1014, 1, 0, null, null);
        HKAttackParams attackParams = PackageAttackParams(owner, findSprite);
        // When no tick returns early, hitDownForce is 8, 9 and 10 on the first, second and third
        // ticks.
        attackParams.spellHitInfo = new HitForceInfo {hitForce = 10, hitBackForce = 10, hitDownForce = 8 + hurtCount};
        attackParams.hitBackSpeed = 10f;
        attackParams.hitBackDuration = 0.2f;
        attackParams.hitDirection = owner.HKTransform.forward;
        attackParams.IsShakeScreen = false;
        CallInjuredFunction(attackParams);
    }
}
