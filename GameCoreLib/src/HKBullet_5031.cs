/*
 * A bullet variant for spell 1203 that marks enemies with an effect without calling the injury
 * function. Execute replaces the base setup: it loads the model, checks for a BoxCollider and an
 * HKBulletMove, places and turns the bullet using ranges from HKSpell_1203, starts the flight and
 * then sets a random speed. Each enemy trigger hit spawns an effect on the target and hands the
 * target and effect to the spell's AddEffect.
 */
using System;
using UnityEngine;
using XLua;
[Hotfix]
public class HKBullet_5031 : HKBulletL
{
    
    public HKBullet_5031(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
           
    }

    public override void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
    {
        if (null == _targetSprite || null == _targetSprite.HKTransform)
        {
            return;
        }
        HKDebug.Log("碰撞到的对象 = " + _targetSprite.gameObject.name + "_targetIndex = " + _targetIndex);
        // Nothing records which targets were hit, so every trigger enter on an enemy spawns
        // another effect.
        if (_targetSprite.power != owner.power)
        {
            if (null != bulletOwnerSpellL)
            {
                HKEffectDataBase temp = new HKEffectDataBase();
                temp.path   = "FX/CH/CH_Holy_Light/FX_CH_Holy_Light_Skill_ShenFa_Start_02";
                temp.effectBindPosType = EffectBindPosType.Rig_Point_Mid;
                temp.bindOffset = new Vector3(0,0,0);

                HKEffectDataBase tempDataBase = temp;
                GameObject effectObj =  HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(tempDataBase, _targetSprite.gameObject);
                if (null != effectObj )
                {
                    Vector3 tempEuler = effectObj.transform.localEulerAngles;
                    // The int overload of Random.Range gives a whole-degree roll from 0 to 179
                    // around the effect's local z axis.
                    effectObj.transform.localEulerAngles = new Vector3(tempEuler.x, tempEuler.y, UnityEngine.Random.Range(0, 180));
                }
                HKSpell_1203 spell1203 = (HKSpell_1203) bulletOwnerSpellL;
                if (null != spell1203)
                {
                    spell1203.AddEffect(_targetSprite, effectObj);
                }
            }
        }
    }

    public override void Execute(AttackParamsBullet _attackParamsBullet)
    {
        if (null == data)
        {
            return;
        }

        // Each failed check below logs and returns before any flight starts, leaving the loaded
        // object as it is.
        bulletGameObject = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().
                                LoadSpriteByName(data.avatar, SpriteLoadType.Bullet);
        if (null == bulletGameObject)
        {
            HKDebug.Log("获取子弹模型失败");
            return;
        }

        BoxCollider boxCollid = bulletGameObject.GetComponent<BoxCollider>();
        if (null == boxCollid)
        {
            HKDebug.Log("子弹没有对应的碰撞器，无法进行碰撞检测");
            return;
        }

        HKBulletMove bulletMove = bulletGameObject.GetComponent<HKBulletMove>();
        if (null == bulletMove)
        {
            HKDebug.Log("子弹缺少移动脚本，不能进行移动");
            return;
        }

        if (null == owner)
        {
            HKDebug.Log("子弹的owner已经死亡");
            return;
        }

        HKSpell_1203 spell1203          = (HKSpell_1203)bulletOwnerSpellL;
        attackSprits.Clear();
        attackParamsBullet              = _attackParamsBullet;
        bulletMove.ownerSprite          = owner;
        bulletMove.TableBulletData      = data;

        // Kept inactive while it is placed; StartFly activates it.
        bulletGameObject.SetActive(false);

        Vector3 tempBirthOffset         = _attackParamsBullet.bulletBirthOffset;
        // Only the z offset follows the owner's facing, while x and y are added along world axes.
        // For example, an owner at the origin facing world +x with offset (1,2,3) gives (4,2,0).
        Vector3 bulletShootingPosition  = owner.transform.position + owner.transform.forward * tempBirthOffset.z;
        bulletGameObject.transform.localEulerAngles = owner.transform.localEulerAngles;
        bulletGameObject.transform.position = new Vector3(bulletShootingPosition.x+ tempBirthOffset.x, bulletShootingPosition.y+ tempBirthOffset.y, bulletShootingPosition.z);

        // Left-multiplying adds a random yaw about the world up axis, between angleRange.x and
        // angleRange.y degrees.
        Quaternion quaternionTemp       = Quaternion.Euler(0, UnityEngine.Random.Range(spell1203.angleRange.x, spell1203.angleRange.y), 0) * bulletGameObject.transform.rotation;
        bulletGameObject.transform.rotation = quaternionTemp;

        // Fly sounds start after a 0.1 delay through vp_Timer, and null entries are skipped.
        vp_Timer.In(0.1f, () =>
        {
            foreach (var v in data.flyAudioDataBases)
            {
                if (null == v)
                {
                    continue;
                }
                HKAudio.Play(v.name, 0.5f);
            }
        });

        bulletMove.StartFly(this);
        // Set after StartFly, so this random speed replaces the table speed that StartFly copied.
        bulletMove.bulletSpeed = UnityEngine.Random.Range(spell1203.speedRange.x, spell1203.speedRange.y);
    }
}
