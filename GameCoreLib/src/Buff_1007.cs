/*
 * Stuns the owner by setting its animator speed to 0 and remembering the previous speed. While
 * active, it reports Run, MEDICINE, SPELL and ANIMATOR as disabled. Delete restores the speed,
 * plays the dead info and despawns the effects stored under the Birth and Duration stages, then
 * calls base.Delete.
 */
using UnityEngine;

// 眩晕
public class Buff_1007 : HKBuffL
{
    /// <summary>
    /// Animator speed from before the stun; Delete restores it.
    /// </summary>
    private float oldAnimatorSpeed = 0f;

    // Constructor.
    public Buff_1007(table_buff _buffData) : base(_buffData)
    {

    }

    // 执行
    public override void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        base.Execute(_spriteL, _caster);

        oldAnimatorSpeed = _spriteL.HKAnimator.speed;
        _spriteL.HKAnimator.speed = 0f;
    }

    //绑定技能的禁用
    public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        switch (action)
        {
            case HKSpriteDefine.HKDisableAction.Run:                return true;
            case HKSpriteDefine.HKDisableAction.MEDICINE:           return true;
            case HKSpriteDefine.HKDisableAction.SPELL:              return true;
            case HKSpriteDefine.HKDisableAction.ANIMATOR:           return true;
        }
        return false;
    }

    // 销毁
    public override void Delete(HKSpriteL _spriteL)
    {
        // If the animator was already at 0 when the stun began, the stored value is 0 and the
        // speed is left unchanged.
        if (oldAnimatorSpeed != 0)
        {
            _spriteL.HKAnimator.speed = oldAnimatorSpeed;
        }

        //删除视图
        PlayBuffDeadInfo(_spriteL);
        //删除持续特效
        GameObject oldDurationEffect = null;
        // A stage with no stored effect is skipped by TryGetValue.
        if (effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Birth, out oldDurationEffect))
        {
            HKEffectManager.GetInstance().SafeDespawnEffect(oldDurationEffect);
        }
        GameObject birthEffect = null;
        if (effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Duration, out birthEffect))
        {
            HKEffectManager.GetInstance().SafeDespawnEffect(birthEffect);
        }

        base.Delete(_spriteL);
    }

    public override void PlayBuffDeadInfo(HKSpriteL _spriteL)
    {
        base.PlayBuffDeadInfo(_spriteL);

    }
}
