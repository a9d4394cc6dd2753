/*
 * Freezing buff that blocks running, medicine, spells, the animator and rotation for as long as it
 * exists. Execute switches a running sprite to a hit action and zeroes its run speed at once. It
 * pauses the animator 0.3 seconds later through a timer kept in m_FreezeTimer, which Delete
 * cancels.
 */
using UnityEngine;

public class NBServerBuff_BingDong : ServerBackBaseBuff
{

	/// <summary>
	/// Held per buff so Delete can cancel a freeze that has not fired yet.
	/// </summary>
	private vp_Timer.Handle m_FreezeTimer = new vp_Timer.Handle();

	public NBServerBuff_BingDong(table_buff _buffData) : base(_buffData)
	{

	}


	public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
	{
		switch (action)
		{
		case HKSpriteDefine.HKDisableAction.Run:
			return true;
		case HKSpriteDefine.HKDisableAction.MEDICINE:
			return true;
		case HKSpriteDefine.HKDisableAction.SPELL:
			return true;
		case HKSpriteDefine.HKDisableAction.ANIMATOR:
			return true;
		case HKSpriteDefine.HKDisableAction.ROTATE:
			return true;
		default:
			break;
		}
		return false;
	}


	public override void Execute(HKSpriteL _spriteL)
	{
		AnimatorStateInfo nSpriteAnimatorStateInfo = _spriteL.HKAnimator.GetCurrentAnimatorStateInfo(0);
		if (nSpriteAnimatorStateInfo.IsName("STATE_RUN.run"))
		{
			_spriteL.ActionPlayAction.PlayActionByName("STATE_INJURED.hit_01");
		}
		// For these 0.3 seconds the animator keeps playing, so the hit action chosen above can
		// start before speed drops to 0.
		vp_Timer.In(0.3f, delegate
		{
			_spriteL.HKAnimator.speed = 0;
		}, m_FreezeTimer);
		_spriteL.ForceUpdateRunSpeed(0);
		base.Execute(_spriteL);
	}

	public override void Delete(HKSpriteL _spriteL)
	{
		base.Delete(_spriteL);
		m_FreezeTimer.Cancel();
		// Restores the speed frozen by the timer; a timer still pending is cancelled first.
		_spriteL.HKAnimator.speed = 1;
		HKDebug.Log("服务器通知冰冻BUFF解除");
	}

}
