using UnityEngine;

/// <summary>
/// 眩晕
/// </summary>
public class NBuff_XuanYun : HKBuffL
{
    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="_buffData"></param>
    public NBuff_XuanYun(table_buff _buffData)
        : base(_buffData)
    {
    }

    /// <summary>
    /// buff的执行效果
    /// </summary>
    /// <param name="_spriteL"></param>
    /// <param name="_caster"></param>
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);
        //播放眩晕动作
        if (null != _spriteL.ActionPlayAction)
        {
            if (null != _spriteL.HKAnimator)
            {
                _spriteL.HKAnimator.SetBool("P_STUN_END", false);
            }
            _spriteL.ActionPlayAction.PlayActionByName("STATE_DEBUFF.stun", 0f, 0f);
        }
    }

    /// <summary>
    /// ? 角色处于硬直状态，很多动作不能执行
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        // Unlike the charm freeze, stun does not block ANIMATOR, so the stun animation can play.
        switch (action)
        {
            case HKSpriteDefine.HKDisableAction.Run:
            case HKSpriteDefine.HKDisableAction.MEDICINE:
            case HKSpriteDefine.HKDisableAction.SPELL:
            case HKSpriteDefine.HKDisableAction.ROTATE:
                return true;
        }

        return false;
    }

    /// <summary>
	/// buff消失
    /// </summary>
    /// <param name="_spriteL"></param>
    public override void Delete(HKSpriteL _spriteL)
    {
        base.Delete(_spriteL);
        if (null != _spriteL && null != _spriteL.HKAnimator)
        {
            // Setting the flag lets the animator leave the stun state; it is skipped when HKAnimator
            // is null.
            _spriteL.HKAnimator.SetBool("P_STUN_END", true);
        }
    }
}
