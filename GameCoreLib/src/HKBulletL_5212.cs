using UnityEngine;

/// <summary>
/// Bullet ID：5212（造型1）
/// Avatar：Se_TG002
/// </summary>

public class HKBulletL_5212 : HKBulletL
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_data">Bullet数据</param>
    /// <param name="_bulletOwnerSpellDataL">Bullet所有者Spell数据</param>
    /// <param name="_owner">Bullet所有者Sprite数据</param>
    public HKBulletL_5212(table_bullet _data, HKSpellBaseDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }

    /// <summary>
    /// 子弹碰撞处理
    /// </summary>
    /// <param name="_targetSprite"></param>
    /// <param name="_targetIndex"></param>
    public override void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
    {
        base.BulletCollider(_targetSprite, _targetIndex);
        // The buff goes only to sprites of a different power that are not neutral; base damage is
        // applied first whatever the side.
        if (_targetSprite.power != owner.power && _targetSprite.power != HKSpriteDefine.HKSpritePower.Neutrality)
        {
           // Buff 3001 with argument 2 is reapplied on every qualifying hit.
           _targetSprite.AddBuff(3001, 2);
        }
    }
}
