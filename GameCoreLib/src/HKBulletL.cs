/*
 * Runs one fired bullet from launch to removal. Execute loads the model named by the bullet table,
 * places it from the owner's transform and the launch parameters, plays birth effects and hands
 * itself to the model's HKBulletMove. The other public methods are the flight callbacks: distance
 * check, hit, contact exit and end. attackSprits is the state shared between the hit and exit
 * callbacks, keeping one target from taking damage twice while it stays in contact. Damage always
 * goes through the owning spell's attack parameters.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一颗子弹的逻辑：按子弹表加载子弹物体，放到施法者前方并让HKBulletMove带它飞行；
/// 碰到敌人时以所属技能的名义造成伤害（每个敌人一次），飞出最大距离或飞行结束时销毁。
/// 各个子弹（HKBulletL_id）重写其中的步骤。
/// </summary>
public class HKBulletL
{
    /// <summary>
    /// 子弹表数据
    /// </summary>
    protected table_bullet data;
    /// <summary>
    /// 发射子弹的技能（伤害以它的名义计算）
    /// </summary>
    protected HKSpellBaseDataL bulletOwnerSpellL;
    /// <summary>
    /// 发射子弹的精灵
    /// </summary>
    protected HKSpriteL owner;
    /// <summary>
    /// 子弹物体
    /// </summary>
    protected GameObject bulletGameObject;
    /// <summary>
    /// 本次发射的参数
    /// </summary>
    public AttackParamsBullet attackParamsBullet;
    /// <summary>
    /// 已经被这颗子弹打中的精灵（LocalId）
    /// </summary>
    protected List<string> attackSprits = new List<string>();

    /// <summary>
    /// World position where the bullet was placed, the start point for the max_distance check.
    /// </summary>
    private Vector3 birthPosition;

    /// <summary>
    /// _owner为空时，发射者是技能的释放者
    /// </summary>
    public HKBulletL(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null)
    {
        data = _data;
        bulletOwnerSpellL = _bulletOwnerSpellDataL;
        // Example: a spell whose Owner is the hero, fired with no _owner, makes the hero the
        // bullet's side for friend-or-foe checks and damage.
        owner = null != _owner ? _owner : (null != _bulletOwnerSpellDataL ? _bulletOwnerSpellDataL.Owner : null);
    }

    public table_bullet Data
    {
        get { return data; }
    }

    /// <summary>
    /// 发射：加载子弹，按出生偏移与角度放好，播放出生特效，开始飞行
    /// </summary>
    public virtual void Execute(AttackParamsBullet _attackParamsBullet)
    {
        if (null == data || null == _attackParamsBullet)
        {
            return;
        }
        if (null == owner || null == owner.HKTransform)
        {
            HKDebug.Log("子弹的owner已经死亡");
            return;
        }
        bulletGameObject = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByName(data.avatar, SpriteLoadType.Bullet);
        if (null == bulletGameObject)
        {
            HKDebug.Log("获取子弹模型失败");
            return;
        }
        HKBulletMove move = bulletGameObject.GetComponent<HKBulletMove>();
        if (null == move)
        {
            HKDebug.Log("子弹缺少移动脚本，不能进行移动");
            return;
        }
        attackParamsBullet = _attackParamsBullet;
        // Emptied so reusing this object for another launch starts with no target already hit.
        attackSprits.Clear();
        move.ownerSprite = owner;
        move.TableBulletData = data;

        // Kept hidden while it is positioned.
        bulletGameObject.SetActive(false);
        Transform from = owner.HKTransform;
        Vector3 birthOffset = _attackParamsBullet.bulletBirthOffset;
        // Only the z part of the birth offset follows the owner's facing; x and y are added along
        // world axes. Example: owner at the origin facing +x with offset (1,2,3) gives (3,0,0)
        // plus (1,2,0), that is (4,2,0).
        Vector3 position = from.position + from.forward * birthOffset.z;
        bulletGameObject.transform.localEulerAngles = from.localEulerAngles;
        bulletGameObject.transform.position = position + new Vector3(birthOffset.x, birthOffset.y, 0);
        // The launch angle is a yaw in degrees applied on top of the copied orientation, so
        // several bullets can fan out around the facing.
        bulletGameObject.transform.rotation = Quaternion.Euler(0f, _attackParamsBullet.angle, 0f) * bulletGameObject.transform.rotation;
        birthPosition = bulletGameObject.transform.position;

        foreach (HKEffectDataBase effect in data.birthEffectDataBases)
        {
            if (null != effect)
            {
                HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, bulletGameObject);
            }
        }
        move.StartFly(this);
    }

    /// <summary>
    /// 飞行中每帧调用：飞出子弹表的最大距离（大于0时）就结束飞行
    /// </summary>
    public virtual void BulletFlyUpdate()
    {
        if (null == bulletGameObject || null == data || data.max_distance <= 0)
        {
            return;
        }
        // Example: with max_distance 10, a bullet 10.5 units from its birth point is ended here; a
        // table value of 0 or less never ends a flight by distance.
        if (Vector3.Distance(birthPosition, bulletGameObject.transform.position) > data.max_distance)
        {
            BulletFlyEnd(bulletGameObject);
        }
    }

    /// <summary>
    /// 碰到精灵：活着的敌人（阵营与发射者不同）受到所属技能的伤害，带子弹的受击特效，受击方向为子弹的飞行方向；
    /// 每个精灵只被打中一次
    /// </summary>
    public virtual void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
    {
        if (null == _targetSprite || null == owner || null == bulletOwnerSpellL || _targetSprite.IsDead())
        {
            return;
        }
        // A sprite with the owner's power is on its side and is passed through; the LocalId check
        // blocks repeat hits.
        if (_targetSprite.power == owner.power || attackSprits.Contains(_targetSprite.LocalId))
        {
            return;
        }
        // The hit stays recorded until BulletColliderExit removes it, so a target remaining inside
        // the bullet is damaged once.
        attackSprits.Add(_targetSprite.LocalId);
        HKAttackParams attackParams = bulletOwnerSpellL.PackageAttackParams(owner, _targetSprite);
        // The table's hurt effects replace the spell's hit effects only when the table lists some.
        if (data.hurtEffectDataBases.Count > 0)
        {
            attackParams.hitEffectDatas = data.hurtEffectDataBases;
        }
        if (null != bulletGameObject)
        {
            attackParams.hitDirection = bulletGameObject.transform.forward;
        }
        bulletOwnerSpellL.CallInjuredFunction(attackParams);
    }

    /// <summary>
    /// 精灵离开子弹（来回飞的子弹）：它可以再被打中一次
    /// </summary>
    public virtual void BulletColliderExit(HKSpriteL _targetSprite)
    {
        if (null != _targetSprite)
        {
            // Once removed, the next contact with this sprite damages it again.
            attackSprits.Remove(_targetSprite.LocalId);
        }
    }

    /// <summary>
    /// 飞行结束：销毁子弹
    /// </summary>
    public virtual void BulletFlyEnd(GameObject _bulletObject)
    {
        if (null != _bulletObject)
        {
            GameObject.Destroy(_bulletObject);
        }
    }
}
