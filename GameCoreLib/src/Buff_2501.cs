/*
 * Roots the target for a set time and deals a fixed amount of damage. The constructor reads the
 * root time and the damage from a '#'-separated parameter string. Execute freezes the animator and
 * starts a timer that unfreezes it, and both Execute and BuffUpdate call doit to apply the damage.
 * isDisableAction blocks running, medicine, spells, the animator and rotation only while the
 * rooted flag is set.
 */
using UnityEngine;

public class Buff_2501 : HKBuffL
{
    private int hurtValue;
    private float fixedBodyTime;
    private bool isFixedBodyTIme;

    public Buff_2501(table_buff _buffData)
        : base(_buffData)
    {
        if (data != null)
        {
            string parm = data.parmams;
            if (!string.IsNullOrEmpty(parm))
            {
                // For example, "2.5#30" gives a root time of 2.5 and 30 damage per call; a missing
                // or unparsable part leaves that value at 0, which turns the root or the damage
                // off.
                string[] ps = parm.Split('#');
                if (ps.Length >= 1)
                {
                    float.TryParse(ps[0], out fixedBodyTime);
                }
                if (ps.Length >= 2)
                {
                    int.TryParse(ps[1], out hurtValue);
                }
            }
            HKDebug.Log("伤害血量 = " + hurtValue + "    定身时间 = " + fixedBodyTime);
        }
    }

    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        // The timer started in Execute clears this flag, so actions are blocked only for
        // fixedBodyTime and not for the buff's whole life.
        if (isFixedBodyTIme)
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
        }
        return false;
    }

    private void doit()
    {
        if (owner.IsDead())
        {
            return;
        }
        if (hurtValue <= 0)
        {
            return;
        }
        HKDebug.Log("hurt value = " + hurtValue);

        owner.SpriteBuffInjured(this, hurtValue);
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        if (fixedBodyTime > 0)
        {
            isFixedBodyTIme = true;
            if (null != _spriteL.HKAnimator)
            {
                // Speed 0 freezes the animation; the timer callback and Delete both set it back to
                // 1.
                _spriteL.HKAnimator.speed = 0;
            }
            vp_Timer.In(fixedBodyTime, () =>
            {
                isFixedBodyTIme = false;
                if (null != _spriteL && null != _spriteL.HKAnimator)
                {
                    _spriteL.HKAnimator.speed = 1;
                }
            });
        }
        doit();
    }

    public override void BuffUpdate(float now)
    {
        base.BuffUpdate(now);
        doit();
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        if (null != _spriteL && null != _spriteL.HKAnimator)
        {
            _spriteL.HKAnimator.speed = 1;
        }
    }
}
