/*
 * Each flight update keeps a live target for the bullet, searching around the owner with distance
 * 5 and angle 90 when the current target is missing or can no longer fight. If nothing is found,
 * the bullet model is destroyed. Otherwise the owner is turned toward the target at the bullet's
 * height before base flight handling runs. Collisions use the base behaviour unchanged.
 */
using UnityEngine;

/// <summary>
/// Bullet ID：5211（造型1）
/// Avatar：Se_TG002
/// </summary>

public class HKBulletL_5211 : HKBulletL
{
    private HKSpriteL targetSprite;
    private HKBulletMove move;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data">Bullet数据</param>
    /// <param name="_bulletOwnerSpellDataL">Bullet所有者Spell数据</param>
    /// <param name="_owner">Bullet所有者Sprite数据</param>
    public HKBulletL_5211(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }

    /// <summary>
    /// 子弹飞行时的状态处理，目标不存在时重新寻找目标
    /// </summary>
    public override void BulletFlyUpdate()
    { 
        // A target that has dropped out of fighting is replaced on the next update rather than
        // being chased.
        if (null == targetSprite || !targetSprite.IsCanFight)
        {
            // 目标不存在就寻找新的怪物
            HKSpriteL _target = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByDistanceAndAngleOnlyOne(owner.HKTransform, 5f, 90);
            if (null == _target) // 找不到，销毁子弹
            {
                // Returning here skips the owner turn and base.BulletFlyUpdate for this frame.
                GameObject.Destroy(bulletGameObject);
                return;
            }
            targetSprite = _target;
        }

        Vector3 _tempPos = targetSprite.HKTransform.position;
        // Using the bullet's own height keeps the turn toward the target horizontal, with no tilt
        // toward a sprite standing higher or lower.
        _tempPos.y = bulletGameObject.transform.position.y;
        owner.RotateToTargetByPoint(_tempPos, 0.1f);
        base.BulletFlyUpdate();
    }
    /// <summary>
    /// 子弹碰撞处理
    /// </summary>
    /// <param name="_targetSprite"></param>
    /// <param name="_targetIndex"></param>
    public override void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
    {
        base.BulletCollider(_targetSprite, _targetIndex);
    }
}
