/*
 * Damages enemies around the owner in a zone that widens with each attack keyframe of one cast.
 * Count is reset in SpellStart and SpellEnd and raised after each keyframe, so the search radius
 * is 2, then 2.5, then 3 and so on. Only live enemies whose Data.id is 10000 are hurt, each
 * through PackageAttackParams and CallInjuredFunction.
 */
using System.Collections.Generic;

#region Class: HKSpell_5905 

public class HKSpell_5905 : HKSpellDataL
{
    #region Field: global var
    private int Count = 0;
    #endregion

    public HKSpell_5905(table_skill _data, HKSpriteL _owner) : base(_data, _owner) { }

    public HKSpell_5905(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName) { }

    #region Function: SpellStart() 技能开始执行
    public override void SpellStart()
    {
        base.SpellStart();
        Count = 0;
    }
    #endregion

    #region Function: void AttackKeyFrame() 攻击关键帧
    public override void AttackKeyFrame()
    {
        const float CircleRadius = 2;

        List<HKSpriteL> targets = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(Owner.HKTransform, CircleRadius + 0.5f * Count, 30, Owner, HKSpriteDefine.HKSpritePower.Enemy);

        if (null != targets && targets.Count > 0)
        {
            foreach (var target in targets)
            {
                if (null == target || null == target.HKTransform || target.IsDead())
                    continue;

                if (target.Data.id != 10000)
                    continue;

                HKAttackParams attackHero = PackageAttackParams(owner, target);

                CallInjuredFunction(attackHero);
            }
        }

        // Raised even when no target was found, so the radius still grows after an empty keyframe.
        Count++;
    } 
    #endregion

    #region Function: SpellEnd() 技能结束执行
    public override void SpellEnd()
    {
        base.SpellEnd();

       Count = 0;
    }
    #endregion

}
#endregion
