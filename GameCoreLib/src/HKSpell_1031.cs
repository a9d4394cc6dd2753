/*
 * Performs a slash that gathers enemies during a short window after the key frame and hurts each
 * of them once when the window closes. SpellStart clears state and adds a radial blur;
 * AttackKeyFrame opens the window by setting isAttack. Each SpellUpdate while the window is open
 * adds enemies in a 5 by 3 line area to targets. After 0.2 seconds a timer closes the window and
 * calls CalHurt on every collected target that is still present, and SpellEnd clears the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 烈斩1031
/// </summary>
public class HKSpell_1031 : HKPlayerSpell
{
    public HKSpell_1031(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
    }
    public HKSpell_1031(table_skill _data, HKSpriteL _owner,string scriptName) : base(_data, _owner, scriptName)
    {
    }

    /// <summary>
    /// The line-area sizes, passed to the range query as x and then y.
    /// </summary>
    Vector2 hurtRect = new Vector2(5, 3);
    List<HKSpriteL> targets = new List<HKSpriteL>();

    public override void SpellStart()
    {
        base.SpellStart();
        // Reset so a window left over from a previous cast cannot collect targets before this
        // cast's key frame.
        isAttack = false;
        targets.Clear();
        HKSingletonMonoBehaviour<HKScreenEffectManager>.GetInstance().AddFullScreenEffect(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera(), HKShaderDefine.HKScreenEffectType.HKSE_Blur_Radial_Fast, 0.5f, null);
    }

    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();
        isAttack = true;
        vp_Timer.In(0.2f, delegate ()
        {
            isAttack = false;
            foreach (HKSpriteL item in targets)
            {
                if (null == item || null == item.HKTransform)
                {
                    continue;
                }
                CalHurt(item);
            }
        });
    }
    bool isAttack = false;
    public override void SpellUpdate()
    {
        base.SpellUpdate();

        if (isAttack)
        {
            List<HKSpriteL> findSprites = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance()
            .GetSpriteByParams(Owner.HKTransform, HKSpellDefine.AttackRangeType.Line, new float[] { hurtRect.x, hurtRect.y }, Owner, HKSpriteDefine.HKSpritePower.Enemy);
            if (findSprites == null)
            {
                return;
            }
            foreach (var item in findSprites)
            {
                // The Contains check keeps each enemy in the list once, even though it is found
                // again on many frames of the window.
                if (!targets.Contains(item))
                {
                    targets.Add(item);
                }
            }
        }
    }

    public override void SpellEnd()
    {
        base.SpellEnd();
        targets.Clear();
    }

    /// <summary>
    /// Returns null, so this skill never auto-targets.
    /// </summary>
    public override HKSpriteL AutoFindTarget()
    {
        return null;
    }

    /// <summary>
    /// 计算伤害
    /// </summary>
    public void CalHurt(HKSpriteL findSprite)
    {
        // Buff 1011 is applied before the damage call.
        findSprite.AddBuff(1011, 10, 0, null, null);

        HKAttackParams attackParams = PackageAttackParams(owner, findSprite);
        attackParams.spellHitInfo = new HitForceInfo { hitForce = 10, hitBackForce = 10, hitDownForce = 0 };
        attackParams.hitBackSpeed = 14f;
        attackParams.hitBackDuration = 0.3f;
        // Knockback follows the owner's facing, not the direction from the owner to the target.
        attackParams.hitDirection = owner.HKTransform.forward;
        attackParams.IsShakeScreen = false;
        CallInjuredFunction(attackParams);
    }


}
