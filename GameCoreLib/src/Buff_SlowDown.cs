/*
 * Halves the target's move speed and animator speed while the buff is active. Execute records the
 * target and its current speeds, BuffUpdate keeps overwriting both with the halved values, and
 * Delete writes the recorded values back.
 */
using UnityEngine;

public class Buff_SlowDown : HKBuffL
{
    private float slowK = 0.5f;

    private bool isExecute;

    private HKSpriteL target;
    private float oldMoveSpeed = 8;
    private float oldAnimatorSpeed = 1;

    public Buff_SlowDown(table_buff _buffData)
        : base(_buffData)
    {
        //个人做减速效果
        slowK = 0.5f;
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        isExecute = true;
        target = _spriteL;
        if (null != target)
        {
            // The speeds are captured once here, so a change made by other code while the buff is
            // active is overwritten on each update and lost when Delete restores the captured
            // values.
            oldMoveSpeed = target.Data.move_speed;
            if (null != target.HKAnimator)
            {
                oldAnimatorSpeed = target.HKAnimator.speed;
            }
        }
    }

    /// <summary>
    /// While active, each tick holds move speed and animator speed at slowK (0.5) times the captured originals.
    /// </summary>
    public override void BuffUpdate(float now)
    {
        base.BuffUpdate(now);
        if (null != target && isExecute)
        {
            target.Data.move_speed = oldMoveSpeed * slowK;
            if (null != target.HKAnimator)
            {
                target.HKAnimator.speed = oldAnimatorSpeed * slowK;
            }
        }
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        // Clearing the flag stops BuffUpdate from applying the slow again after the speeds are
        // restored.
        isExecute = false;
        if (null != target)
        {
            target.Data.move_speed = oldMoveSpeed;
            if (null != target.HKAnimator)
            {
                target.HKAnimator.speed = oldAnimatorSpeed;
            }
        }
    }
}
