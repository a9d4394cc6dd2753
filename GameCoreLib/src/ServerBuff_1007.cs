/*
 * A freeze buff applied by the server. Execute interrupts a running sprite with a hit animation,
 * sets its run speed to zero at once and stops the animator 0.3 s later through a vp_Timer handle,
 * then runs the base Execute. Delete runs the base Delete, cancels the timer and sets the animator
 * speed back.
 */
using ElnoDex;

public class ServerBuff_1007 : ServerBackBaseBuff
{
	/// <summary>
	/// The handle lets Delete cancel the delayed stop of the animator.
	/// </summary>
	private vp_Timer.Handle m_FreezeTimer = new vp_Timer.Handle();

	public ServerBuff_1007(table_buff _buffData) : base(_buffData)
	{
	}

	public override void Execute(HKSpriteL _spriteL)
	{
		HKDebug.Log("服务器通知冰冻BUFF执行", "g", "HKDEBUG");
		// Only the run state is interrupted; other states keep playing until the timer fires.
		if (_spriteL.HKAnimator.GetCurrentAnimatorStateInfo(0).IsName("STATE_RUN.run"))
		{
			_spriteL.ActionPlayAction.PlayActionByName("STATE_INJURED.hit_01", 0f, 0f);
		}
		vp_Timer.In(0.3f, delegate()
		{
			_spriteL.HKAnimator.speed = 0f;
		}, m_FreezeTimer);
		_spriteL.ForceUpdateRunSpeed(0f);
		base.Execute(_spriteL);
	}

	public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
	{
		// Run, MEDICINE, SPELL, ANIMATOR and ROTATE all reach the final return true; every other
		// action returns false.
		switch (action)
		{
		case HKSpriteDefine.HKDisableAction.Run:
			break;
		case HKSpriteDefine.HKDisableAction.MEDICINE:
			break;
		case HKSpriteDefine.HKDisableAction.SPELL:
			break;
		case HKSpriteDefine.HKDisableAction.ANIMATOR:
			break;
		default:
			switch (action)
			{
			case HKSpriteDefine.HKDisableAction.ROTATE:
				break;
			default:
				return false;
			}
			break;
		}
		return true;
	}

	public override void Delete(HKSpriteL _spriteL)
	{
		base.Delete(_spriteL);
		m_FreezeTimer.Cancel();
		// Resets the animator speed to 1 rather than to any earlier value. If Delete runs within
		// 0.3 s of Execute, the pending timer is cancelled.
		_spriteL.HKAnimator.speed = 1f;
		HKDebug.Log("服务器通知冰冻BUFF解除", "g", "HKDEBUG");
	}
}
