/// <summary>
/// Stun buff that plays the stun action on Execute and blocks five action kinds for as long as it
/// exists. Delete raises the P_STUN_END animator flag before base removal.
/// </summary>
public class NBServerBuff_XuanYun : ServerBackBaseBuff
{

	public NBServerBuff_XuanYun(table_buff _buffData) : base(_buffData)
	{

	}

	public override void Execute(HKSpriteL _spriteL)
	{
		HKDebug.Log("服务器通知冰冻BUFF执行");
		if (null != _spriteL.ActionPlayAction)
		{
			if (null != _spriteL.HKAnimator)
			{
				// Clears the end flag that an earlier Delete left true, before the stun action
				// starts.
				_spriteL.HKAnimator.SetBool("P_STUN_END",false);
			}
			_spriteL.ActionPlayAction.PlayActionByName("STATE_DEBUFF.stun");
		}
		base.Execute(_spriteL);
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


	public override void Delete(HKSpriteL _spriteL)
	{
		if (null != _spriteL && null != _spriteL.HKAnimator)
		{
			_spriteL.HKAnimator.SetBool("P_STUN_END", true);
		}
		base.Delete(_spriteL);
	}

}
