/*
 * Slows the owner and deals damage over time, using params in the form "damage#percent". Execute
 * saves the current speed, scales move speed and animator speed, and deals one hit at once. Each
 * BuffUpdate deals another hit while the owner is alive. Delete restores the saved move speed and
 * sets animator speed to 1.
 */
using UnityEngine;
using System;

// 减速和持续伤害
public class Buff_1014 : HKBuffL
{

    int      damHP              = 0;       //每次扣除的血量
    float slowDownSpeed           = 0;        //减速 

    float oldMoveSpeed              = 0;  //之前的速度

    // Constructor.
    public Buff_1014(table_buff _buffData) : base(_buffData)
    {
        string tParams = _buffData.parmams;

        if ( string.IsNullOrEmpty(tParams) )
        {
            return;
        }

        // Example: "20#40" gives damHP 20 and a multiplier of 0.6. With empty params or fewer than
        // two parts, both stay 0, so Execute sets the speed to 0.
        string[] tArray = tParams.Split(new char[1] { '#' });
        if ( tArray.Length >= 2 )
        {
            int.TryParse(tArray[0], out this.damHP);

            //第二个参数是减速的百分比
            int temp = 0;
            if ( int.TryParse(tArray[1], out temp) )
            {
                this.slowDownSpeed = temp * 0.01f;
                this.slowDownSpeed = 1f - slowDownSpeed;
            }
        }
    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        if ( null == _spriteL )
        {
            return;
        }

        oldMoveSpeed = owner.Data.move_speed;

        float baseSpeed = owner.Data.move_speed;

        _spriteL.Data.move_speed = baseSpeed * slowDownSpeed;
        // Scales the current animator speed; Delete does not restore this value but sets it to 1.
        _spriteL.HKAnimator.speed *= slowDownSpeed;
        
        HKDebug.Log("speed = " + _spriteL.Data.move_speed);
        _spriteL.ForceUpdateRunSpeed(_spriteL.Data.move_speed);

        // Deals the first hit on apply, before any BuffUpdate.
        _spriteL.SpriteBuffInjured(this , damHP);
    }

    // 每帧更新 
    public override void BuffUpdate(float now)
    {
        base.BuffUpdate(now);

        //加入判断角色死亡，不能再造成伤害
        if ( owner.IsDead() )
        {
            return;
        }

        if ( null != owner )
        {
            owner.SpriteBuffInjured(this , this.damHP);
        }
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        _spriteL.Data.move_speed = oldMoveSpeed;
        _spriteL.HKAnimator.speed = 1.0f;

        _spriteL.ForceUpdateRunSpeed(_spriteL.Data.move_speed);
    }
}
