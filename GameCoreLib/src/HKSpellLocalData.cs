using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Per-skill authoring asset. Each isHave flag is paired with its list, and ClearAttackList resets
/// both together.
/// </summary>
public class HKSpellLocalData : ScriptableObject
{
    /// <summary>
    /// 技能id
    /// </summary>
    public int spellId;
    /// <summary>
    /// 动作名称
    /// </summary>
    public string actionName;


#region 技能本地名字和技能描述
    /// <summary>
    /// 技能本地名字
    /// </summary>
    public string spellLocalName;
    /// <summary>
    /// 技能本地描述
    /// </summary>
    public string spellLocalDes;
    #endregion
    /// <summary>
    /// 是不是动作站定
    /// </summary>
    public bool isStandStill;
    /// <summary>
    /// 驻定速度
    /// </summary>
    public float standStillSpeed=1;
    /// <summary>
    /// 驻定时间
    /// </summary>
    public float standStillTime;
    /// <summary>
    /// 动作停顿阻尼
    /// </summary>
    public float actionStandDaamping;

	/// <summary>
	/// 锁定目标
	/// </summary>
	public bool lockTarget;

	/// <summary>
	/// Default distance used for auto find, in world units.
	/// </summary>
	public float defaultAutoFindDistance = 12;

    /// <summary>
    /// 是冲向目标
    /// </summary>
    public bool isRushTarget = true;

	public bool isEnterA2;
	/// <summary>
	/// 技能持续时间
	/// </summary>
	public float enterA2Time;
	/// <summary>
	/// 第二个攻击判定时间 默认第一次攻击判定
	/// </summary>
	public float enterA3Time=1;
    /// <summary>
    /// 播放速度
    /// </summary>
    public float readySpeed = 1;

    /// <summary>
    /// 普通物理攻击判定
    /// </summary>
    public bool isHavePhyAttackParams;
    /// <summary>
    /// 关键帧攻击判定
    /// </summary>
    public bool isHaveKeyFrameAttackParams;
    /// <summary>
    /// 间隔攻击判定
    /// </summary>
    public bool isHaveIntervalParams;
    /// <summary>
    /// 子弹攻击判定
    /// </summary>
    public bool isHaveBulletParams;
    /// <summary>
    /// 召唤怪攻击判定
    /// </summary>
    public bool isHaveMonsterParams;

    /// <summary>
    /// 普通物理攻击判定
    /// </summary>
    public List<AttackParamsPhysics> phyAttackParams = new List<AttackParamsPhysics>();
    /// <summary>
    /// 关键帧攻击判定
    /// </summary>
    public List<AttackParamsKeyFrame> keyFrameAttackParams = new List<AttackParamsKeyFrame>();
    /// <summary>
    /// 间隔攻击判定
    /// </summary>
    public List<AttackParamsInterval> intervalAttackParams = new List<AttackParamsInterval>();
    /// <summary>
    /// 子弹攻击判定
    /// </summary>
    public List<AttackParamsBullet> bulletAttackParams = new List<AttackParamsBullet>();
    /// <summary>
    /// 召唤怪攻击判定
    /// </summary>
    public List<AttackParamsMother> monsterAttackParams = new List<AttackParamsMother>();

    /// <summary>
    /// Resets every attack flag and empties the lists in the same call, so no flag is left true
    /// over an empty list.
    /// </summary>
    public void ClearAttackList()
    {
        isHavePhyAttackParams = false;
        isHaveKeyFrameAttackParams = false;
        isHaveBulletParams = false;
        isHaveIntervalParams = false;
        isHaveMonsterParams = false;
        phyAttackParams.Clear();
        keyFrameAttackParams.Clear();
        bulletAttackParams.Clear();
        intervalAttackParams.Clear();
        monsterAttackParams.Clear();
    }

    /// <summary>
    /// 开始动作特效
    /// </summary>
    public List<HKEffectDataBase> spellStartEffectDataBases = new List<HKEffectDataBase>();
    /// <summary>
    /// 结束动作特效
    /// </summary>
    public List<HKEffectDataBase> spellEndEffectDataBases = new List<HKEffectDataBase>();
    /// <summary>
    /// hit特效
    /// </summary>
    public List<HKEffectDataBase> spellHitEffectDataBases = new List<HKEffectDataBase>();
    /// <summary>
    /// 中间关键帧特效
    /// </summary>
    public List<HKEffectDataBase> spellKeyFrameEffectDataBases = new List<HKEffectDataBase>();

    /// <summary>
    /// 技能特效是否被生命周期自动播放
    /// </summary>
    public bool isEffectDestroyByLife=true;
    /// <summary>
    /// 连接技能Id
    /// </summary>
    public int linkSpellId=-1;

    /// <summary>
    /// Clears only the effect lists. Audio, hit and shake data are cleared by their own methods.
    /// </summary>
    public void ClearAllEffect()
    {
        spellStartEffectDataBases.Clear();
        spellHitEffectDataBases.Clear();
        spellKeyFrameEffectDataBases.Clear();
        spellEndEffectDataBases.Clear();
    }


    /// <summary>
    /// 开始动作音效
    /// </summary>
    public List<HKAudioDataBase> spellStartAudioDataBases = new List<HKAudioDataBase>();
    /// <summary>
    /// 结束动作音效
    /// </summary>
    public List<HKAudioDataBase> spellEndAudioDataBases = new List<HKAudioDataBase>();
    /// <summary>
    /// hit音效
    /// </summary>
    public List<HKAudioDataBase> spellHitAudioDataBases = new List<HKAudioDataBase>();
    /// <summary>
    /// 中间关键帧音效
    /// </summary>
    public List<HKAudioDataBase> spellKeyFrameAudioDataBases = new List<HKAudioDataBase>();

    public void ClearAllAudio()
    {
        spellStartAudioDataBases.Clear();
        spellHitAudioDataBases.Clear();
        spellKeyFrameAudioDataBases.Clear();
        spellEndAudioDataBases.Clear();
    }

    /// <summary>
    /// 击退参数
    /// </summary>
    public List<IHitParams> hitMoveParamses = new List<IHitParams>();

    /// <summary>
    /// ClearHitMoveBack does not clear this list.
    /// </summary>
    public List<HitForceInfo> hitForceInfo = new List<HitForceInfo>();

    /// <summary>
    /// 清理击退参数
    /// </summary>
    public void ClearHitMoveBack()
    {
        hitMoveParamses.Clear();
    }

    public List<AttackParamsShakeScreen> AttackShakeScreens = new List<AttackParamsShakeScreen>();

    public void ClearShakeScreen()
    {
        AttackShakeScreens.Clear();
    }
}
