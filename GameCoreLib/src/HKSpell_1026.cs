/*
 * Spawns a whirlwind effect on the owner, hits and knocks back enemies near the owner on the key
 * frame, then repeatedly buffs and damages enemies around each whirlwind child. SpellStart creates
 * the effect and stores it in whirlGameObject, and AttackKeyFrame must run after it because
 * AttackSprites reads that object's Animator children and its HKSelfDestroy lifetime. The damage
 * timer's repeat count comes from that lifetime minus delayHurtTime, divided by intervalTime. A
 * camera shake is queued 0.4 seconds after start, and only the local hero's own screen shakes.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.HKBaseRes.HKArtScripts;

public class HKSpell_1026 : HKPlayerSpell
{
    public HKSpell_1026(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
    }

    public HKSpell_1026(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
    {
    }
    /// <summary>
    /// 飓风持续时间
    /// </summary>
    float whirlDuration = 5f;
    /// <summary>
    /// 脚下飓风间隔时间
    /// </summary>
    float intervalTime = 0.3f;
    /// <summary>
    /// 伤害飓风延迟时间
    /// </summary>
    float delayHurtTime = 0.5f;
    /// <summary>
    /// 飓风影响半径
    /// </summary>
    float hurtRadius = 2.5f;
    /// <summary>
    /// Filled from the effect's Animator children on each key frame and cleared at SpellStart; each
    /// entry is a centre for the periodic damage checks.
    /// </summary>
    readonly List<GameObject> whirlWinds = new List<GameObject>();
    /// <summary>
    /// 旋风本体节点
    /// </summary>
    GameObject whirlGameObject;
    /// <summary>
    /// 伤害关键帧
    /// </summary>
    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();

        // 把角色往后拉
        List<HKSpriteL> spriteLsInFront = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().GetSpriteByParams(owner.HKTransform, HKSpellDefine.AttackRangeType.Round, new float[] { 4f }, owner, HKSpriteDefine.HKSpritePower.Enemy);
        foreach (HKSpriteL item in spriteLsInFront)
        {
            if(null == item) continue;
            
            HKAttackParams attackParams = PackageAttackParams(owner, item);
            attackParams.spellHitInfo = new HitForceInfo{hitBackForce = 10f,hitDownForce = 10f,hitForce = 10f};
            attackParams.hitBackSpeed = 8f;
            attackParams.hitBackDuration = 0.3f;
            attackParams.hitDirection = (item.HKTransform.position - owner.HKTransform.position).normalized;
            CallInjuredFunction(attackParams);
        }

        AttackSprites();
    }

    public override void SpellStart()
    {
        base.SpellStart();
        {
            whirlGameObject = null;
            // Cleared so a new cast does not keep centres from the previous cast's effect.
            whirlWinds.Clear();
            HKEffectDataBase effectData = new HKEffectDataBase { path = "FX/CH/CH_Holy_Wind/FX_CH_Holy_Wind_Skill_Jufeng" ,IsRelativelyCoordinate = true };
            whirlGameObject = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, owner.gameObject);
            vp_Timer.In(0.4f, delegate{
                // Compares local ids so the shake happens only when the caster is the local hero.
                if (Owner.LocalId == HKSingletonMonoBehaviour<HKSpriteManager>.Instance.Hero.LocalId)
                {
                    HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().ScreenShake(0.3f, 0.3f, 0.3f, 0.2f);
                }
            });
        }
    }
    /// <summary>
    /// 寻找范围内的玩家主角
    /// </summary>
    public void AttackSprites()
    {
        // GetComponentsInChildren also returns an Animator on the root object itself, so the root
        // can become a damage centre too.
        Animator[] whirlWindsAnimators = whirlGameObject.GetComponentsInChildren<Animator>();
        for (int i = 0; i < whirlWindsAnimators.Length; i++)
        {
            Animator animator = whirlWindsAnimators[i];
            if (null == animator || null == animator.gameObject)
            {
                continue;
            }
            whirlWinds.Add(animator.gameObject);
        }
        {
            HKSelfDestroy hkSelfDestroy = whirlGameObject.GetComponent<HKSelfDestroy>();
            // Derives the damage window from the effect's lifetime; for a lifetime of 5, (5 - 0.5)
            // / 0.3 gives roughly 15 ticks after truncation, and any remainder shorter than one
            // interval adds no tick.
            whirlDuration = hkSelfDestroy.destroyTime;
            // 播放多少次延迟
            whirlDuration -= delayHurtTime;
            // Starts with no delay and repeats the computed number of times, intervalTime apart.
            vp_Timer.In(0,delegate(object a)
            {
                
                for (int j = 0; j < whirlWinds.Count; j++)
                {
                    GameObject hkTransform = whirlWinds[j];
                    // Whirlwind children can be destroyed before the ticks end, and Unity's null
                    // check skips those entries.
                    if (null == hkTransform || null == hkTransform.transform)
                    {
                        continue;
                    }
                    List<HKSpriteL> spriteLs = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().GetSpriteByParams(hkTransform.transform, HKSpellDefine.AttackRangeType.Round, new float[] { hurtRadius }, owner, HKSpriteDefine.HKSpritePower.Enemy);
                    if (null == spriteLs || spriteLs.Count <= 0)
                    {
                        continue;
                    }
                    for (int k = 0; k < spriteLs.Count; k++)
                    {
                        HKSpriteL item = spriteLs[k];
                        if (null == item)
                        {
                            continue;
                        }
                        // Buff 1012 is reapplied on every tick before damage, so an enemy inside
                        // two overlapping whirlwinds is buffed and hit once per whirlwind per
                        // tick.
                        item.AddBuff(1012, 30, 0, null, null);
                        HKAttackParams attackParams = PackageAttackParams(owner, item);
                        CallInjuredFunction(attackParams);
                    }
                }
            },null, (int)(whirlDuration / intervalTime), intervalTime);
        }
    }
}
