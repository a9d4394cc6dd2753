/*
 * Static helpers shared by scene traps: two sound players, an effect player that goes through the
 * trap's own HKSceneTrapBase, and Dam. Dam builds an attack with no source and a damage share of
 * the target's maximum health, applies it, and then runs the caller's continuation.
 */
using System;
using UnityEngine;

/// <summary>
/// 场景机关的公共表现与伤害：播放音效、特效，以及机关碰到精灵时的伤害（HKSceneTrapBase.Init与mAction用它们）
/// </summary>
public class HKSceneTrapManage
{
    /// <summary>
    /// 延迟_delay秒播放音效
    /// </summary>
    public static void PlayAudio(string _name, float _vol, float _delay)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return;
        }
        // A zero or negative delay plays at once; otherwise vp_Timer plays it later with the
        // captured name and volume.
        if (_delay <= 0f)
        {
            HKAudio.Play(_name, _vol);
            return;
        }
        vp_Timer.In(_delay, delegate () { HKAudio.Play(_name, _vol); });
    }

    /// <summary>
    /// 在机关的位置播放音效（机关只在主角附近时才调用）; the audio layer plays by name only, so the
    /// position doesn't change the sound.
    /// </summary>
    public static void PlayAudioByVector3(string _name, float _vol, Vector3 _pos)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return;
        }
        HKAudio.Play(_name, _vol);
    }

    /// <summary>
    /// 在机关上播放特效
    /// </summary>
    public static void PlayEffect(GameObject _trapObject, EffectUnit _unit)
    {
        if (null == _trapObject || null == _unit)
        {
            return;
        }
        // Objects without the component get no effect.
        HKSceneTrapBase trap = _trapObject.GetComponent<HKSceneTrapBase>();
        if (null != trap)
        {
            trap.PlayEffect(_unit, null);
        }
    }

    /// <summary>
    /// 机关打中物体_target：活着的精灵受到其最大生命_radio倍的伤害（如Evn_Trap_StayDam），_isDown时被击倒，
    /// _isBack时被击退（方向为离开机关）；之后调用_action
    /// </summary>
    public static void Dam(HKSceneTrapBase _trap, GameObject _target, float _radio, Action _action, bool _isDown, bool _isBack)
    {
        HKSpriteL sprite = null == _target ? null : _target.GetComponent<HKSpriteL>();
        if (null != sprite && null != sprite.Data && sprite.Data.HP > 0 && !sprite.IsDead())
        {
            HKAttackParams attackParams = new HKAttackParams();
            attackParams.source = null;
            attackParams.target = sprite;
            attackParams.spellL = null;
            // Knockback points from the trap to the sprite on the ground plane; without a trap it
            // pushes the sprite backwards.
            Vector3 dir = null == _trap ? -sprite.HKTransform.forward : sprite.HKTransform.position - _trap.transform.position;
            dir.y = 0;
            // When sprite and trap share a position the vector is near zero and cannot be
            // normalized, so it falls back to backwards.
            attackParams.hitDirection = dir.sqrMagnitude > 0.0001f ? dir.normalized : -sprite.HKTransform.forward;
            attackParams.shakeScreenParams = Vector4.zero;
            attackParams.actionName = _isDown ? "STATE_INJURED.hitdown" : "STATE_INJURED.hit_01";
            // Example: hp_max 10000 and _radio 0.05 give 500; the cast to long drops any fraction.
            attackParams.dam = new HKDamage.DamHandle() { damNum = (long)(sprite.Data.hp_max * _radio) };
            attackParams.spellHitInfo = new HitForceInfo() { hitDownForce = _isDown ? 10 : 0, hitForce = 10, hitBackForce = _isBack ? 10 : 0 };
            sprite.SpriteInjured(attackParams);
        }
        // The continuation runs even when the target was dead, had no sprite or was null.
        if (null != _action)
        {
            _action();
        }
    }
}
