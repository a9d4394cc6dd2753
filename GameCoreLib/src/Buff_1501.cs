/*
 * A slow that also blocks actions. The constructor turns the params percentage into a multiplier.
 * Execute saves the current speed and sets it to base times the multiplier, with heroes using
 * their occupation-level table speed. Delete restores the saved speed. While active, Run,
 * MEDICINE, SPELL and ROTATE are reported as disabled.
 */
using UnityEngine;

public class Buff_1501 : HKBuffL
{

    float slowDownValue              = 1.0f;  //需要保存下减慢比例
    /// <summary>
    /// Speed restored on Delete. It keeps the default 8 if Execute got a null sprite.
    /// </summary>
    float oldMoveSpeed                = 8.0f;


    // Constructor.
    public Buff_1501(table_buff _buffData) : base(_buffData) {
        string tParams = _buffData.parmams;

        float temp = 1.0f;
        if ( float.TryParse(tParams,out temp) )
        {
            // Example: "25" gives 0.25 and a multiplier of 0.75. An unparsable value leaves 1.0,
            // so the speed is unchanged.
            slowDownValue = (temp / 100.0f);
            slowDownValue = 1.0f - slowDownValue;

            HKDebug.Log("获取到减速的目标数值 = " + slowDownValue);
        }

    }


    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster) {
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
            // Assigns rather than scales the speed, so a hero's bonuses already on move_speed are
            // dropped while the slow lasts.
            _spriteL.Data.move_speed = baseSpeed * slowDownValue;

            HKDebug.Log("speed = " + _spriteL.Data.move_speed);
            _spriteL.ForceUpdateRunSpeed(_spriteL.Data.move_speed);
        }
    }

    public override void Delete(HKSpriteL _spriteL) {
        base.Delete(_spriteL);
        // Puts back the speed read at Execute, not the table base, and pushes it to the running
        // sprite.
        _spriteL.Data.move_speed = oldMoveSpeed;
        _spriteL.ForceUpdateRunSpeed(_spriteL.Data.move_speed);
    }


    //绑定技能的禁用
    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        // Returns false for every action not listed here.
        switch (action)
        {
            case HKSpriteDefine.HKDisableAction.Run:                        return true;
            case HKSpriteDefine.HKDisableAction.MEDICINE:                   return true;
            case HKSpriteDefine.HKDisableAction.SPELL:                      return true;
            case HKSpriteDefine.HKDisableAction.ROTATE:                     return true;
        }
        return false;
    }
}
