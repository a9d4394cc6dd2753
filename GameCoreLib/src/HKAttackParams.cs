using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一次攻击的参数：攻击者、目标、技能、伤害与受击表现
/// </summary>
public class HKAttackParams
{
    /// <summary>
    /// 攻击者
    /// </summary>
    public HKSpriteL source;
    /// <summary>
    /// 被攻击者
    /// </summary>
    public HKSpriteL target;
    /// <summary>
    /// 造成攻击的技能（陷阱等没有技能时为空）
    /// </summary>
    public HKSpellBaseDataL spellL;
    /// <summary>
    /// 伤害
    /// </summary>
    public HKDamage.DamHandle dam = new HKDamage.DamHandle();
    /// <summary>
    /// 受击动作名
    /// </summary>
    public string actionName = "STATE_INJURED.hit_01";
    /// <summary>
    /// 受击方向（击退方向）
    /// </summary>
    public Vector3 hitDirection;
    /// <summary>
    /// 击退持续时间，0表示没有击退
    /// </summary>
    public float hitBackDuration;
    /// <summary>
    /// 击退速度
    /// </summary>
    public float hitBackSpeed;
    /// <summary>
    /// 命中的力
    /// </summary>
    public HitForceInfo spellHitInfo;
    /// <summary>
    /// 是否震屏
    /// </summary>
    public bool IsShakeScreen = true;
    /// <summary>
    /// 震屏参数（延迟、时长、幅度、间隔）
    /// </summary>
    public Vector4 shakeScreenParams;
    /// <summary>
    /// 受击时是否转向攻击者
    /// </summary>
    public bool isRotationToSource = true;
    /// <summary>
    /// 受击特效
    /// </summary>
    public List<HKEffectDataBase> hitEffectDatas = new List<HKEffectDataBase>();
    /// <summary>
    /// 击中时播放的音效
    /// </summary>
    public List<HKAudioDataBase> hitAudioDatas = new List<HKAudioDataBase>();
}
