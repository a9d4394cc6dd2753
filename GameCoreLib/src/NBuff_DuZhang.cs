/*
 * A poison buff that also slows. Execute records the target's move and animator speeds and parses
 * the parameters. While the buff is executing, each BuffUpdate sets both speeds to the saved
 * values times slowK and applies damage. Delete restores the saved speeds.
 */
using System;
using ElnoDex;
using UnityEngine;

public class NBuff_DuZhang : HKBuffL
{
	private float oldMoveSpeed = 8f;

	private float oldAnimatorSpeed = 1f;

	private bool isExecute;

	private HKSpriteL target;

	/// <summary>
	/// The speed multiplier; it stays 1, meaning no slowdown, unless the parameter string parses.
	/// </summary>
	private float slowK;

	private int hurtIntervalValue;

	public NBuff_DuZhang(table_buff _buffData) : base(_buffData)
	{
		this.slowK = 1f;
	}

	public override void BuffUpdate(float now)
	{
		base.BuffUpdate(now);
		if (null != this.target && this.isExecute)
		{
			// The speed is computed from the saved value rather than the current one, so repeated
			// updates do not compound: a saved 8 with slowK 0.5 stays at 4.
			this.target.Data.move_speed = this.oldMoveSpeed * this.slowK;
			if (null != this.target.HKAnimator)
			{
				this.target.HKAnimator.speed = this.oldAnimatorSpeed * this.slowK;
			}
			// Damage is applied on every BuffUpdate call while the value is positive.
			if (this.hurtIntervalValue > 0)
			{
				this.target.SpriteBuffInjured(this, this.hurtIntervalValue);
			}
			UnityEngine.Debug.Log("xxxxxx");
		}
	}

	public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
	{
		base.Execute(_spriteL, _caster);
		this.isExecute = true;
		this.target = _spriteL;
		if (null != this.target)
		{
			this.oldMoveSpeed = this.target.Data.move_speed;
			if (null != this.target.HKAnimator && this.target.HKAnimator.speed != 0f)
			{
				this.oldAnimatorSpeed = this.target.HKAnimator.speed;
			}
		}
		// The parameters have the form damage#percent: "20#50" gives hurtIntervalValue 20 and
		// slowK 0.5. Any other number of parts keeps the defaults of no damage and slowK 1, and
		// Convert.ToInt32 throws on a part that is not numeric.
		string[] array = this.data.parmams.Split(new char[]
		{
			'#'
		});
		if (array.Length == 2)
		{
			this.hurtIntervalValue = Convert.ToInt32(array[0]);
			this.slowK = (float)Convert.ToInt32(array[1]) * 0.01f;
		}
	}

	public override void Delete(HKSpriteL _spriteL)
	{
		base.Delete(_spriteL);
		// Clearing the flag stops later updates from changing the target.
		this.isExecute = false;
		if (null != this.target)
		{
			this.target.Data.move_speed = this.oldMoveSpeed;
			if (null != this.target.HKAnimator && this.oldAnimatorSpeed != 0f)
			{
				this.target.HKAnimator.speed = this.oldAnimatorSpeed;
			}
		}
	}
}
