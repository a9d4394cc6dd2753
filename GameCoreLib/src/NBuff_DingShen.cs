/*
 * Roots a sprite in place. It adds nothing to the base buff except disabling running, medicine,
 * spells and rotation; the animator speed is left as it is.
 */
using ElnoDex;

public class NBuff_DingShen : HKBuffL
{
	public NBuff_DingShen(table_buff _buffData) : base(_buffData)
	{
	}

	public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
	{
		base.Execute(_spriteL, _caster);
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
		if (action == HKSpriteDefine.HKDisableAction.SPELL)
		{
			return true;
		}
		if (action != HKSpriteDefine.HKDisableAction.ROTATE)
		{
			return false;
		}
		return true;
	}
}
