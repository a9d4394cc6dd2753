/*
 * The hit logic for this skill is in AttackSprite, which other code calls with a target.
 * AutoFindTarget returns null, so this override selects no target of its own.
 */
using UnityEngine;

public class HKSpell_1015 : HKPlayerSpell
{
    GameObject effectGameObject = null;

    public HKSpell_1015(table_skill _data, HKSpriteL _owner) : base(_data, _owner){}

    public override void SpellStart(){
        base.SpellStart();
    }

    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();
    }

    public override HKSpriteL AutoFindTarget()
    {
        return null;
    }

    public void AttackSprite(HKSpriteL _spriteL)
    {
        // Null targets, targets without a transform, dead targets and an owner without a transform
        // are all ignored, and no damage is sent.
        if (null == _spriteL || null == _spriteL.HKTransform || _spriteL.IsDead())
        {
            return;
        }
        if (null == owner || null == owner.HKTransform)
        {
            return;
        }
        HKAttackParams hKAttackParams = PackageAttackParams(owner, _spriteL);
        // Every hit uses forces of 10 and a 0.3 s hit-back at speed 20, with screen shake turned
        // off.
        hKAttackParams.spellHitInfo = new HitForceInfo() { hitDownForce = 10f, hitBackForce = 10f, hitForce = 10f };
        hKAttackParams.hitBackDuration = 0.3f; //持续时间变成0表示没有击退效果
        hKAttackParams.hitBackSpeed = 20f;
        hKAttackParams.IsShakeScreen = false;
        CallInjuredFunction(hKAttackParams);
    }
}
