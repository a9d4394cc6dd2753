/*
 * Charms a sprite using a "time#damage" parameter read in the constructor. For that many seconds
 * the sprite's animator is frozen and isDisableAction blocks running, medicine, spells, animation
 * and rotation. The damage value is dealt once on Execute and again on each BuffUpdate.
 */
using System;

/// <summary>
/// 魅惑
/// </summary>
public class NBuff_MeiHuo : HKBuffL
{
	/// <summary>
	/// 定身状态
	/// </summary>
    private bool isFixedBodyTIme;

	//受击相关
    private int hurtValue = 0;
    /// <summary>
    /// Both default to 0, so a missing part of the parameter turns off the freeze or the damage.
    /// </summary>
    private float fixedBodyTime = 0;

	/// <summary>
	/// 构造
	/// </summary>
	/// <param name="_buffData"></param>
    public NBuff_MeiHuo(table_buff _buffData)
        : base(_buffData)
    {
        if (this.data != null)
        {
            string parmams = data.parmams;
            if (!string.IsNullOrEmpty(parmams))
            {
                // Example: "1.5#20" gives a 1.5 second freeze and 20 damage per call, while "2"
                // gives a freeze with no damage.
                string[] param = data.parmams.Split('#');

                if (param.Length >= 1)
                {
                    // When the parse fails, TryParse writes 0 to the out value, which turns this
                    // effect off.
                    float.TryParse(param[0], out fixedBodyTime);
                }

                if (param.Length >= 2)
                {
                    Int32.TryParse(param[1], out hurtValue);
                }
            }

            HKDebug.Log("伤害血量 = " + hurtValue + "    定身时间 = " + fixedBodyTime, "g", "HKDEBUG");
        }
    }
	
	/// <summary>
	/// ? 角色处于硬直状态，很多动作不能执行
	/// </summary>
	/// <param name="action"></param>
	/// <returns></returns>
    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        // True only between Execute and the timer callback, and only when fixedBodyTime was
        // positive.
        if (isFixedBodyTIme)
        {
            switch (action)
            {
                case HKSpriteDefine.HKDisableAction.Run:
                case HKSpriteDefine.HKDisableAction.MEDICINE:
                case HKSpriteDefine.HKDisableAction.SPELL:
                case HKSpriteDefine.HKDisableAction.ANIMATOR:
                case HKSpriteDefine.HKDisableAction.ROTATE:
                    return true;
            }

            return false;
        }

        return false;
    }
	
	/// <summary>
	/// 对拥有者造成伤害
	/// </summary>
    private void doit()
    {
        if (owner.IsDead())
        {
            return;
        }

        // A zero or negative value skips the injury call, so the freeze works without any damage.
        if (hurtValue <= 0)
        {
            return;
        }
        HKDebug.Log("hurt value = " + hurtValue, "g", "HKDEBUG");

        owner.SpriteBuffInjured(this, hurtValue);
    }

	/// <summary>
	/// buff的执行效果
	/// </summary>
	/// <param name="_spriteL"></param>
	/// <param name="_caster"></param>
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        if (fixedBodyTime > 0f)
        {
            isFixedBodyTIme = true;
            if (null != _spriteL.HKAnimator)
            {
                _spriteL.HKAnimator.speed = 0;
            }

            // The callback resets the speed to 1.0, not to the speed the animator had before the
            // freeze.
            vp_Timer.In(fixedBodyTime, () =>
            {
                isFixedBodyTIme = false;
                if (null != _spriteL && null != _spriteL.HKAnimator)
                {
                    _spriteL.HKAnimator.speed = 1.0f;
                }
            });
        }

        doit();
    }
	
	/// <summary>
	/// buff的更新
	/// </summary>
	/// <param name="now"></param>
    public override void BuffUpdate(float now)
    {
        base.BuffUpdate(now);
        doit();
    }	
	
	/// <summary>
	/// buff消失
	/// </summary>
	/// <param name="_spriteL"></param>
	public override void Delete(HKSpriteL _spriteL)
    {
        // The timer set in Execute is not cancelled here, so its callback can still run after
        // Delete and change the flag and the animator speed.
        base.Delete(_spriteL);

        if (null != _spriteL && null != _spriteL.HKAnimator)
        {
            _spriteL.HKAnimator.speed = 1.0f;
        }
    }
}
