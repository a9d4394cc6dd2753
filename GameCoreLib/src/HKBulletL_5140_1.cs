/*
 * Launches an ice bullet that splits into three. Execute loads the bullet model, places it from
 * the transform given to the second constructor and hands it to HKBulletMove to fly. Half a second
 * after construction, a timer fires three HKBulletL_5140_2 children from this bullet's current
 * transform, plays a fixed burst effect and destroys this model. On collision only the hero is
 * hurt. While flying, the bullet is levelled whenever it is less than 1.8 units above its owner.
 */
using UnityEngine;

/// <summary>
/// Bullet名称：冰封空气子弹
/// Bullet ID：5140（造型1）
/// Avatar：Se_M003_C
/// </summary>

public class HKBulletL_5140_1 : HKBulletL
{
    /// <summary>
    /// The delay in seconds between construction and the split. The callback uses bulletGameObject,
    /// which Execute assigns, so Execute is expected to run before the callback fires.
    /// </summary>
    private const float splitTime = 0.5f;
    /// <summary>
    /// The anchor transform for spawning. Execute reads its position, forward and euler angles, so
    /// it has to come in through the second constructor.
    /// </summary>
    private Transform sprite;
    public HKBulletL_5140_1(table_bullet _data, HKSpellDataL _bulletOwnerSpellDataL, HKSpriteL _owner = null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
    }
    /// <summary>
    /// The split timer starts here at construction, not in Execute.
    /// </summary>
    public HKBulletL_5140_1(table_bullet _data, HKSpellDataL _bulletOwnerSpellDataL, HKSpriteL _owner,Transform _go=null) : base(_data, _bulletOwnerSpellDataL, _owner)
    {
        sprite = _go;
        vp_Timer.In(splitTime, delegate ()
        {
            AttackParamsBullet _attackParamsBullet = new AttackParamsBullet();
            _attackParamsBullet.bulletId = 5026;
            for (int i = 0; i < 3; i++)
            {
                // One params object is reused for all three children, so they are executed with
                // angles 30, 0 and -30 in turn, fanned around this bullet's heading.
                _attackParamsBullet.angle = 30 - i * 30;
                table_bullet _childBulletData = DataBaseManager<HKBulletDataManager, table_bullet>.GetInstance().GetBulletModelById(_attackParamsBullet.bulletId);
                // If the child data is missing, the callback returns at once: no effect plays and
                // this bullet's model is not destroyed.
                if (_childBulletData == null)
                {
                    HKDebug.Log("获取bullet Data 失败");
                    return;
                }
                // Each child is anchored to this bullet's transform, so it starts at this bullet's
                // flight position and facing at the moment of the split.
                HKBulletL_5140_2 bullet = new HKBulletL_5140_2(_childBulletData, _bulletOwnerSpellDataL, _owner,bulletGameObject.transform);
                bullet.Execute(_attackParamsBullet);
            }
            CreateEffect();
            // Only this bullet's model is destroyed; the children load their own GameObjects in
            // Execute.
            GameObject.Destroy(bulletGameObject);
            
        });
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
        // The position is sprite.position plus forward times offset z, with x and y then added in
        // world space and not rotated. Example: offset (1,0,2) with a sprite at the origin facing
        // +X gives (2,0,0)+(1,0,0) = (3,0,0).
        Vector3 _offsetVector = sprite.position + sprite.forward * birthOffset.z; // 子弹飞行时在施法者面向方向的偏移量
        bulletGameObject.transform.localEulerAngles = sprite.localEulerAngles;
        bulletGameObject.transform.position = _offsetVector + new Vector3(birthOffset.x, birthOffset.y, 0);
        // 子弹初始角度
        Quaternion _rotation = Quaternion.Euler(0f, _attackParamsBullet.angle, 0f) * bulletGameObject.transform.rotation;
        // The yaw is multiplied on the left, so it turns the copied orientation about the world Y
        // axis; angle 30 swings the bullet 30 degrees from the anchor's facing.
        bulletGameObject.transform.rotation = _rotation;

        // 飞行音效
        vp_Timer.In(0.1f, delegate ()
        {
            // Fly sounds start 0.1 seconds after launch, and null entries are skipped.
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
        // Any sprite other than the hero is ignored here.
        if (_targetSprite == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            CreateEffect();

            HKAttackParams _attackParams = bulletOwnerSpellL.PackageAttackParams(owner, _targetSprite);

            // Table hit effects and sounds replace what PackageAttackParams filled in only when
            // their lists are non-empty.
            if (data.hurtEffectDataBases.Count > 0)
            {
                _attackParams.hitEffectDatas = data.hurtEffectDataBases;

            }

            if (data.hurtAudioDataBases.Count > 0)
            {
                _attackParams.hitAudioDatas = data.hurtAudioDataBases;
            }
            // The hit direction follows the owner's facing, not the bullet's travel.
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
            // When the bullet is under 1.8 units above the owner, including below it, pitch and
            // roll are dropped and only the yaw is kept.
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
        // The effect is attached to this bullet's model in relative coordinates, so in the split
        // it runs before the model is destroyed.
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectData, bulletGameObject);
    }
}
