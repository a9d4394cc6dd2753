/*
 * Buff that holds the sprite in place, with the same logic as the freezing buff. It blocks five
 * action kinds while present and stops run speed on Execute. A pending timer pauses the animator
 * after 0.3 seconds, and the handle lets Delete cancel that pause before restoring speed.
 */
using UnityEngine;

public class NBServerBuff_DingShen : ServerBackBaseBuff
{

	private vp_Timer.Handle m_FreezeTimer = new vp_Timer.Handle();

	public NBServerBuff_DingShen(table_buff _buffData) : base(_buffData)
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
		// Until the timer fires, the animator keeps running, so a hit action chosen above can
		// begin.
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
		// Restores normal speed; a timer still pending is cancelled first.
		_spriteL.HKAnimator.speed = 1;
		HKDebug.Log("服务器通知冰冻BUFF解除");
	}

}
