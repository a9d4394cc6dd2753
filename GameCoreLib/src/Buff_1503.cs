/*
 * Stuns its target the same way as Buff_1502. Execute clears P_STUN_END and plays the stun action,
 * the buff blocks running, medicine, spells and rotation while it is active, and Delete sets
 * P_STUN_END to true again.
 */
using UnityEngine;

public class Buff_1503 : HKBuffL
{
    public Buff_1503(table_buff _buffData)
        : base(_buffData)
    {
    }

    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        if (_spriteL.ActionPlayAction != null)
        {
            // P_STUN_END is cleared before the stun action plays so the animator does not treat
            // the stun as already over; Delete raises it when the buff ends.
            if (null != _spriteL.HKAnimator)
            {
                _spriteL.HKAnimator.SetBool("P_STUN_END", false);
            }
            _spriteL.ActionPlayAction.PlayActionByName("STATE_DEBUFF.stun");
        }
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
            case HKSpriteDefine.HKDisableAction.ROTATE:
                return true;
            default:
                break;
        }
        return false;
    }

    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        if (null != _spriteL && null != _spriteL.HKAnimator)
        {
            _spriteL.HKAnimator.SetBool("P_STUN_END", true);
        }
    }
}
