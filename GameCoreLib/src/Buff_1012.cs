/*
 * Slows movement. The constructor turns the params percentage into a speed multiplier. Execute
 * saves the sprite's current speed and sets its speed to base times the multiplier, with heroes
 * taking the base from their occupation-level table. Delete restores the saved speed.
 * ForceUpdateRunSpeed pushes each change to the moving sprite.
 */
using UnityEngine;

// 减速
public class Buff_1012 : HKBuffL
{

     float slowDownValue              = 1.0f;  //需要保存下减慢比例
     /// <summary>
     /// Restored on Delete. If Execute got a null sprite, this stays at the default 8.
     /// </summary>
     float oldMoveSpeed                = 8.0f;

    // Constructor.
    public Buff_1012(table_buff _buffData) : base(_buffData)
    {
        string tParams = _buffData.parmams;

        float temp = 1.0f;
        if ( float.TryParse(tParams , out temp) )
        {
            // Example: "30" gives 0.3 and a multiplier of 0.7. Unparsable params keep the
            // multiplier at 1.0, which means no slow.
            slowDownValue = (temp / 100.0f);
            slowDownValue = 1.0f - slowDownValue;

            HKDebug.Log("获取到减速的目标数值 = " + slowDownValue);
        }
    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        if ( null != _spriteL )
        {
            // 因为执行一次，保存一次，所以增加多个相同减速buff，最后只会恢复到原来速度，可以解决问题
            oldMoveSpeed = _spriteL.Data.move_speed;

            float baseSpeed = owner.Data.move_speed;
            if (null != owner as HKHeroL)
            {
                // HERO 类型
                table_occupation_level tableLevel = DataBaseManager<HKOccupationLevellManager, table_occupation_level>.GetInstance().GetOccupationLevelByLevel(owner.Data.occupation, owner.Data.level);
                if (null != tableLevel)
                {
                    baseSpeed = tableLevel.move_speed;
                }
            }
            // The speed is assigned, not scaled. For a hero, any bonus already on move_speed is
            // replaced by the table base times the multiplier.
            _spriteL.Data.move_speed = baseSpeed * slowDownValue;

            HKDebug.Log("speed = " + _spriteL.Data.move_speed);
            _spriteL.ForceUpdateRunSpeed(_spriteL.Data.move_speed);
        }
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        // Restores oldMoveSpeed, the speed saved when this slow was applied.
        _spriteL.Data.move_speed = oldMoveSpeed;
        _spriteL.ForceUpdateRunSpeed(_spriteL.Data.move_speed);
    }
}
