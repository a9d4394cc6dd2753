/*
 * A bullet variant for spell 1018 that hurts each enemy at most once per Execute and sets
 * knockback from the spell's current frame index. Execute clears the hit list and caches the
 * owning spell as HKSpell_1018 before running the base setup. BulletCollider then builds the
 * injury through the spell and applies it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
[Hotfix]
public class HKBullet_5030 : HKBulletL
{
    private HKSpell_1018              spell_1018Owner;
    /// <summary>
    /// LocalIds of the sprites already hurt since the last Execute. The list is only filled when
    /// the owning spell's id is 1018.
    /// </summary>
    private List<string>              attackSprites         = new List<string>();

    public HKBullet_5030(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
          
    }

    public override void Execute(AttackParamsBullet _attackParamsBullet)
    {
        attackSprites.Clear();
        if (null!= bulletOwnerSpellL)
        {
            spell_1018Owner     = (HKSpell_1018)bulletOwnerSpellL;
        }
       
        base.Execute(_attackParamsBullet);
    }

    public override void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
    {
        if (null == _targetSprite || null == _targetSprite.HKTransform)
        {
            return;
        }
        if (attackSprites.Contains(_targetSprite.LocalId))
        {
            return;
        }

        HKDebug.Log("碰撞到的对象 = " + _targetSprite.gameObject.name + "_targetIndex = " + _targetIndex);
        // Only sprites whose power differs from the owner's are hurt.
        if (_targetSprite.power!=owner.power)
        {
            if (null!= bulletOwnerSpellL)
            {
                HKAttackParams injuredParams = bulletOwnerSpellL.PackageAttackParams(owner, _targetSprite);        
                // The table's hit effects and sounds replace the spell's own only when the table
                // lists some.
                if (data.hurtEffectDataBases.Count > 0)
                {
                    injuredParams.hitEffectDatas    = data.hurtEffectDataBases;
                }
                if (data.hurtAudioDataBases.Count > 0)
                {
                    injuredParams.hitAudioDatas     = data.hurtAudioDataBases;
                }
                if (null!= owner && null!= owner.HKTransform )
                {
                    injuredParams.hitDirection      = owner.HKTransform.forward;
                    // Frame 1 gives a knockback speed of 5 for 0.2 seconds and frame 2 a speed of
                    // 10 for 0.3 seconds. Other frames keep the values from PackageAttackParams.
                    if (spell_1018Owner.frameIndex == 1)
                    {
                        injuredParams.hitBackSpeed = 5;
                        injuredParams.hitBackDuration = 0.2f;
                    }
                    else if ((spell_1018Owner.frameIndex == 2))
                    {
                        injuredParams.hitBackSpeed = 10;
                        injuredParams.hitBackDuration = 0.3f;
                    }
                    bulletOwnerSpellL.CallInjuredFunction(injuredParams);
                }
            }
            if (null!= bulletOwnerSpellL)
            {
                // With spell 1018 the bullet passes through and remembers the target. Any other
                // spell destroys the bullet object on its first enemy hit.
                if (bulletOwnerSpellL.Data.id == 1018)
                {
                    attackSprites.Add(_targetSprite.LocalId);
                }
                else
                {
                    GameObject.Destroy(bulletGameObject);
                }
            }
        }
    }
}
