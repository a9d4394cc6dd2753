/*
 * Freezes a sprite by stopping its animator while the buff lasts, and blocks running, medicine,
 * spells and rotation. Execute saves the animator speed and sets it to zero. Delete restores the
 * saved speed and returns the Birth and Duration effect objects through the effect manager before
 * calling the base Delete.
 */
using ElnoDex;
using UnityEngine;

public class NBuff_BingDong : HKBuffL
{
	private float oldAnimatorSpeed = 1f;

	public NBuff_BingDong(table_buff _buffData) : base(_buffData)
	{
	}

	public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
	{
		base.Execute(_spriteL, _caster);
		// A speed that is already zero is not saved, so a second freeze keeps the earlier nonzero
		// speed, or the default of 1.
		if (_spriteL.HKAnimator.speed != 0f)
		{
			this.oldAnimatorSpeed = _spriteL.HKAnimator.speed;
		}
		_spriteL.HKAnimator.speed = 0f;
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
		// ROTATE also returns true; every other action returns false.
		if (action != HKSpriteDefine.HKDisableAction.ROTATE)
		{
			return false;
		}
		return true;
	}

	public override void Delete(HKSpriteL _spriteL)
	{
		if (this.oldAnimatorSpeed != 0f)
		{
			_spriteL.HKAnimator.speed = this.oldAnimatorSpeed;
		}
		this.PlayBuffDeadInfo(_spriteL);
		GameObject obj = null;
		// Effect objects are despawned through SafeDespawnEffect here rather than destroyed.
		if (this.effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Birth, out obj))
		{
			HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(obj);
		}
		GameObject obj2 = null;
		if (this.effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Duration, out obj2))
		{
			HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(obj2);
		}
		base.Delete(_spriteL);
	}

	public override void PlayBuffDeadInfo(HKSpriteL _spriteL)
	{
		base.PlayBuffDeadInfo(_spriteL);
	}
}
