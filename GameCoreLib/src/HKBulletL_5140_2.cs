/*
 * Fires one of the three child bullets that HKBulletL_5140_1 spawns. Execute places the bullet
 * from the parent's transform with the yaw given in its params and starts HKBulletMove flight.
 * Collisions hurt only the hero and play a fixed burst effect. Flight updates keep the bullet
 * level while it is near its owner's height. Unlike its parent, this bullet schedules no timer and
 * does not split.
 */
using UnityEngine;

/// <summary>
/// Bullet名称：冰封空气子弹
/// Bullet ID：5140（造型2）
/// </summary>

public class HKBulletL_5140_2 : HKBulletL
{
    /// <summary>
    /// The parent bullet's transform. Execute reads its position, forward and euler angles, so the
    /// second constructor has to be used.
    /// </summary>
    private Transform sprite;

    public HKBulletL_5140_2(table_bullet _data, HKSpellDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }

    /// <summary>
    /// HKBulletL_5140_1 passes its own bulletGameObject.transform here.
    /// </summary>
    public HKBulletL_5140_2(table_bullet _data, HKSpellDataL _bulletOwnerSpellDataL, HKSpriteL _owner,Transform _go=null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
        sprite = _go;
    }

    public virtual void Execute(AttackParamsBullet _attackParamsBullet)
    {
        if (data == null)
        {
            return;
        }

        // 初始化GameObject
        bulletGameObject = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByName(data.avatar, SpriteLoadType.Bullet);
        if (null == bulletGameObject)
        {
            HKDebug.Log("获取子弹模型失败");
            return;
        }

        BoxCollider boxCollider = bulletGameObject.GetComponent<BoxCollider>();
        if (null == boxCollider)
        {
            HKDebug.Log("子弹没有对应的碰撞器，无法进行碰撞检测");
            return;
        }

        // Each failed lookup only logs and returns, so no flight starts and the model stays
        // loaded.
        HKBulletMove _move = bulletGameObject.GetComponent<HKBulletMove>();
        if (null == _move)
        {
            HKDebug.Log("子弹缺少移动脚本，不能进行移动");
            return;
        }
        _move.ownerSprite = owner;
        _move.TableBulletData = data;

        bulletGameObject.SetActive(false);
        // 子弹飞行时的位置偏移
        Vector3 birthOffset = _attackParamsBullet.bulletBirthOffset;  // 子弹向右移动
        // Example: with a parent at (0,0,5) facing +Z and offset (1,0,2), the position is
        // (0,0,7)+(1,0,0) = (1,0,7); x and y are not rotated with the parent.
        Vector3 _offsetVector = sprite.position + sprite.forward * birthOffset.z; // 子弹飞行时在施法者面向方向的偏移量
        bulletGameObject.transform.localEulerAngles = sprite.localEulerAngles;
        bulletGameObject.transform.position = _offsetVector + new Vector3(birthOffset.x, birthOffset.y, 0);
        // 子弹初始角度
        Quaternion _rotation = Quaternion.Euler(0f, _attackParamsBullet.angle, 0f) * bulletGameObject.transform.rotation;
        // The parent passes 30, 0 or -30 here, and the left-multiplied yaw turns the bullet that
        // much about world Y from the parent's heading.
        bulletGameObject.transform.rotation = _rotation;

        // 飞行音效
        vp_Timer.In(0.1f, delegate ()
        {
            // Null fly-audio entries are skipped; the loop runs 0.1 seconds after launch.
            foreach (HKAudioDataBase _audio in data.flyAudioDataBases)
            {
                if (_audio == null)
                {
                    continue;
                }

                HKAudio.Play(_audio.name);
            }
        });

        _move.StartFly(this);
    }
    /// <summary>
    /// 子弹碰撞处理
    /// </summary>
    /// <param name="_targetSprite"></param>
    /// <param name="_targetIndex"></param>
    public override void BulletCollider(HKSpriteL _targetSprite, int _targetIndex)
    {
        // Other sprites pass through without any damage being applied here.
        if (_targetSprite == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            CreateEffect();

            HKAttackParams _attackParams = bulletOwnerSpellL.PackageAttackParams(owner, _targetSprite);

            // The table's hit effects and sounds are used only when present; otherwise the values
            // from PackageAttackParams stay.
            if (data.hurtEffectDataBases.Count > 0)
            {
                _attackParams.hitEffectDatas = data.hurtEffectDataBases;

            }

            if (data.hurtAudioDataBases.Count > 0)
            {
                _attackParams.hitAudioDatas = data.hurtAudioDataBases;
            }
            // The hit direction is the owner's facing, not this child's fanned heading.
            _attackParams.hitDirection = owner.HKTransform.forward;
            bulletOwnerSpellL.CallInjuredFunction(_attackParams);
        }
    }

    /// <summary>
    /// 子弹飞行时的状态处理
    /// </summary>
    public override void BulletFlyUpdate()
    {
        if (null == owner || null == owner.HKTransform)
        {
            return;
        }

        Vector3 _bulletPos = bulletGameObject.transform.position;
        // 调整子弹的角度，让其角度正确朝向目标
        if ((_bulletPos.y - owner.HKTransform.position.y) < 1.8f)
        {
            // Below 1.8 units above the owner, the rotation is rebuilt from yaw alone, which
            // removes any tilt.
            float _bulletRotationY = bulletGameObject.transform.localEulerAngles.y;
            bulletGameObject.transform.rotation = Quaternion.Euler(new Vector3(0, _bulletRotationY, 0));
        }
    }


    /// <summary>
    /// 创建一个固定的特效
    /// </summary>
    void CreateEffect()
    {
        HKEffectDataBase _effectData = new HKEffectDataBase();
        _effectData.path = "FX/CH/CH_M042/FX_CH_M042_Skill_Liebian_Boom";
        _effectData.IsRelativelyCoordinate = true;
        // The effect plays relative to this bullet's model.
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectData, bulletGameObject);
    }
}
