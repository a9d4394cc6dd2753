/*
 * Slows the sprite a buff is applied to by scaling its move speed and animator speed by a
 * percentage taken from the buff parameters. Delete restores the speeds that Execute saved, so
 * Execute must run first to set the target and the saved values.
 */
using System;

/// <summary>
/// 减速
/// </summary>
public class NBuff_JianSu : HKBuffL
{
	//执行状态
    private bool isExecute = false;
    /// <summary>
    /// Stays at 1.0 unless Execute sees a nonzero animator speed, so a frozen animator (speed 0) is
    /// never saved as the speed to restore.
    /// </summary>
    private float oldAnimatorSpeed = 1.0f;
	
	//减速相关变量
    private HKSpriteL target;
    private float oldMoveSpeed = 8.0f;

    //减速的值
    private float slowK = 1.0f;

	//--------------------------------------------------------------

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="_buffData"></param>
    public NBuff_JianSu(table_buff _buffData)
        : base(_buffData)
    {

    }

	/// <summary>
	/// buff的执行效果
	/// </summary>
	/// <param name="_spriteL"></param>
	/// <param name="_caster"></param>
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        isExecute = true;
        target = _spriteL;

        if (null != target)
        {
            // 记录一下老的Move速度
            oldMoveSpeed = target.Data.move_speed;

            // 允许减速过程中改变老的Animator速度
            if (null != target.HKAnimator && target.HKAnimator.speed != 0.0f)
            {
                oldAnimatorSpeed = target.HKAnimator.speed;
            }

            // 得到Slow的K
            slowK = Convert.ToInt32(this.data.parmams) * 0.01f;

			// Example: parameter "40" gives a slowK of 0.4, so a move speed of 8 becomes 3.2.
			target.Data.move_speed *= slowK;
            // 将Animator的Speed变慢。
            if (null != target.HKAnimator)
            {
                target.HKAnimator.speed *= slowK;
            }
        }
    }
	
	/*
	 * buff的update效果
	 */
	public override void BuffUpdate(float now)
    {
        base.BuffUpdate(now);
    }

	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        isExecute = false;

        if (null != target)
        {
            // Restores the saved speed instead of dividing by slowK, so any change to move_speed
            // made while slowed is overwritten.
            target.Data.move_speed = oldMoveSpeed;
            if (null != target.HKAnimator && oldAnimatorSpeed != 0.0f)
            {
                target.HKAnimator.speed = oldAnimatorSpeed;
            }
        }
    }
}
