/*
 * A three-hit sweep. Each attack key frame damages every non-null enemy within radius 5 and a
 * 180-degree arc around the owner, and the third key frame adds knockback. The counter is reset in
 * SpellStart, so each cast counts from 1.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class HKSpell_1005 : HKPlayerSpell
{
    float attackRadius = 5;
    float attackAngle = 180;
    int keyFrameIndex;

    public HKSpell_1005(table_skill _data, HKSpriteL _owner) : base(_data, _owner){}

    public HKSpell_1005(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    public override void SpellStart()
    {
        base.SpellStart();
        keyFrameIndex = 0;
    }

    public override void AttackKeyFrame(){
        base.AttackKeyFrame();
        HKDebug.Log("关键帧攻击 1005", "g", "HKDEBUG");
        // Incremented before the target search, so a frame that finds no targets still counts
        // toward the third hit.
        keyFrameIndex++;
        List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(owner.HKTransform, 2f, attackRadius, attackAngle, owner, HKSpriteDefine.HKSpritePower.Enemy);
        if (null == list || list.Count <= 0)
        {
            return;
        }
        foreach (HKSpriteL spriteL in list)
        {
            if (null == spriteL)
            {
                continue;
            }
            HKAttackParams hKAttackParams = PackageAttackParams(owner, spriteL);
            // Frames 1 and 2 deal plain hits. Frame 3 sets forces of 10 and a 0.3 s hit-back at
            // speed 20. Any later frames are plain again.
            if (keyFrameIndex == 3)
            {
                hKAttackParams.spellHitInfo = new HitForceInfo() { hitBackForce = 10f, hitDownForce = 10, hitForce = 10 };
                hKAttackParams.hitBackDuration = 0.3f; //持续时间变成0表示没有击退效果
                hKAttackParams.hitBackSpeed = 20f;
            }
            CallInjuredFunction(hKAttackParams);
        }
    }
}
