/*
 * Plays a stun action on the sprite. While active, it reports Run, MEDICINE, SPELL and ROTATE as
 * disabled. Delete sets the animator's P_STUN_END flag to true after the base cleanup.
 */
using UnityEngine;

public class Buff_1011 : HKBuffL
{

    // Constructor.
    public Buff_1011(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        
        // Without an action player, no animation is played, but isDisableAction still blocks the
        // listed actions.
        if (_spriteL.ActionPlayAction != null)
        {
            if (null != _spriteL.HKAnimator)
            {
                // Resets P_STUN_END to false, the flag Delete sets to true, before the stun action
                // is played again.
                _spriteL.HKAnimator.SetBool("P_STUN_END", false);
            }
            _spriteL.ActionPlayAction.PlayActionByName("STATE_DEBUFF.stun", 0, 0);
        }
    }

    //绑定技能的禁用
    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        switch (action)
        {
            case HKSpriteDefine.HKDisableAction.Run:        return true;
            case HKSpriteDefine.HKDisableAction.MEDICINE:   return true;
            case HKSpriteDefine.HKDisableAction.SPELL:      return true;
            case HKSpriteDefine.HKDisableAction.ROTATE:     return true;
        }
        return false;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);

        if (null != _spriteL && null != _spriteL.HKAnimator)
        {
            // Set after base.Delete so the stun state exits once the buff is gone; skipped when
            // HKAnimator is null.
            _spriteL.HKAnimator.SetBool("P_STUN_END", true);
        }
    }
}
