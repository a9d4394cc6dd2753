/*
 * Hurts enemies once per attack keyframe, searching a fixed radius of 4 around the owner's
 * transform. Dead targets and those without a transform are skipped, and each remaining one gets
 * attack params packed and CallInjuredFunction called. Unlike spell 5905 the radius does not grow
 * between keyframes.
 */
using System.Collections.Generic;

#region Class: HKSpell_5907 

public class HKSpell_5907 : HKSpellDataL
{
    public HKSpell_5907(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    public HKSpell_5907(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    #region Function: SpellStart() 技能开始执行
    public override void SpellStart()
    {
        base.SpellStart();
 
    }
    #endregion

    #region Function: void AttackKeyFrame() 攻击关键帧
    public override void AttackKeyFrame()
    {
        const float CircleRadius = 4;

        List<HKSpriteL> targets = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(Owner.HKTransform, CircleRadius, 45, Owner, HKSpriteDefine.HKSpritePower.Enemy);

        if (null != targets && targets.Count > 0)
        {
            foreach (var target in targets)
            {
                if (null == target || null == target.HKTransform || target.IsDead())
                    continue;

                // Only sprites whose Data.id equals 10000 take damage; any other enemy in range is
                // left alone.
                if (target.Data.id != 10000)
                    continue;

                HKAttackParams attackHero = PackageAttackParams(owner, target);

                CallInjuredFunction(attackHero);
            }
        }
    }
    #endregion
}
#endregion
