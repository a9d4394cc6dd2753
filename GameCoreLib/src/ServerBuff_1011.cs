/*
 * A buff applied by the server that moves a running sprite to the standing idle animation and
 * blocks running, medicine and spells.
 */
using ElnoDex;

public class ServerBuff_1011 : ServerBackBaseBuff
{
	public ServerBuff_1011(table_buff _buffData) : base(_buffData)
	{
	}

	public override void Execute(HKSpriteL _spriteL)
	{
		// Only the run state is switched to standing idle; other states are left as they are.
		if (_spriteL.HKAnimator.GetCurrentAnimatorStateInfo(0).IsName("STATE_RUN.run"))
		{
			_spriteL.ActionPlayAction.PlayActionByName("STATE_IDLE.stand", 0f, 0f);
		}
		base.Execute(_spriteL);
	}

	public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
	{
		if (action == HKSpriteDefine.HKDisableAction.Run)
		{
			return true;
		}
		if (action == HKSpriteDefine.HKDisableAction.MEDICINE)
		{
			return true;
		}
		// Rotation stays allowed, unlike in ServerBuff_1007.
		if (action != HKSpriteDefine.HKDisableAction.SPELL)
		{
			return false;
		}
		return true;
	}
}
