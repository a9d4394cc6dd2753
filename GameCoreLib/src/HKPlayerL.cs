/*
 * A player sprite built on HKSpriteL. Init takes the player state from the sprite data's
 * occupation and empties the attack buffer. Each frame runs the base update and then the Behavior
 * AI, when one is attached. Attacks are grouped by skill id and target id until a caller reads
 * them with GetParseAttackPackage and empties them with ClearAttackSendPackage. A shape change
 * only swaps playerState and plays an animation on this same object; ResumeHuman restores the
 * occupation state and then calls ResumeHumanComplete.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家精灵（主角与其它玩家、机器人）：职业与变身状态、人形态、佣兵，以及等待发给服务器的攻击包
/// </summary>
public partial class HKPlayerL : HKSpriteL
{
    /// <summary>
    /// 职业或变身状态
    /// </summary>
    public HKSpriteDefine.HKPlayerState playerState = HKSpriteDefine.HKPlayerState.Human;
    /// <summary>
    /// 本对象是哪一种形态（人形态或某个变身）
    /// </summary>
    public HKSpriteDefine.HKPlayerState currentPlayerState = HKSpriteDefine.HKPlayerState.Human;
    /// <summary>
    /// 变身时对应的人形态
    /// </summary>
    public HKPlayerL humanPlayerL;
    /// <summary>
    /// 变回人形态完成时的回调
    /// </summary>
    public Action<HKPlayerL> ResumeHumanComplete;
    /// <summary>
    /// 本玩家的佣兵，按localId
    /// </summary>
    public Dictionary<string, HKSpriteL> mercenLs = new Dictionary<string, HKSpriteL>();
    /// <summary>
    /// 等待发给服务器的攻击：技能id -> 目标id -> 攻击
    /// </summary>
    public Dictionary<int, Dictionary<int, List<HKAttackParams>>> heroAttackPackageList = new Dictionary<int, Dictionary<int, List<HKAttackParams>>>();
    /// <summary>
    /// 机器人可用的技能
    /// </summary>
    public Dictionary<int, table_skill> robotAllSpllsIds = new Dictionary<int, table_skill>();
    /// <summary>
    /// 是否PVP机器人
    /// </summary>
    public bool PVPRobot;
    /// <summary>
    /// 阵营（深渊战场等）
    /// </summary>
    public int campType;
    public string GuildName;
    public int TitleId;
    /// <summary>
    /// 变身剩余时间
    /// </summary>
    protected float turnedTime;
    private bool isPickUp;

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        if (null != _spriteData)
        {
            // The occupation value is cast straight to HKPlayerState, so the enum's numbers have
            // to match the data's occupation codes.
            playerState = (HKSpriteDefine.HKPlayerState)_spriteData.occupation;
        }
        // Cleared on every Init so that attacks buffered before a re-init are not mixed with the
        // new data.
        heroAttackPackageList.Clear();
    }

    /// <summary>
    /// 玩家的AI（自动战斗的主角、PVP机器人、天梯对手）每帧运行，如佣兵与怪物的一样
    /// </summary>
    public override void Update()
    {
        base.Update();
        // A sprite without a Behavior only runs the base update.
        if (null != Behavior)
        {
            Behavior.Process();
        }
    }

    public virtual bool isSceneRobot()
    {
        return false;
    }

    #region 攻击包
    /// <summary>
    /// 记下一次攻击，等待发给服务器
    /// </summary>
    public void AddAttackPackage(HKAttackParams _attackParams)
    {
        var packageList = heroAttackPackageList;
        // An attack missing its skill, its target or their data is dropped, because both ids are
        // needed as keys.
        if (null == _attackParams.spellL || null == _attackParams.spellL.Data || null == _attackParams.target || null == _attackParams.target.Data)
        {
            return;
        }
        Dictionary<int, List<HKAttackParams>> targets;
        // Example: two hits of skill 1001 on target 7 and one hit on target 9 give {1001: {7: [a,
        // b], 9: [c]}}.
        if (!packageList.TryGetValue(_attackParams.spellL.Data.id, out targets))
        {
            targets = new Dictionary<int, List<HKAttackParams>>();
            packageList.Add(_attackParams.spellL.Data.id, targets);
        }
        List<HKAttackParams> list;
        if (!targets.TryGetValue(_attackParams.target.Data.id, out list))
        {
            list = new List<HKAttackParams>();
            targets.Add(_attackParams.target.Data.id, list);
        }
        list.Add(_attackParams);
    }

    /// <summary>
    /// 等待发送的攻击
    /// </summary>
    public Dictionary<int, Dictionary<int, List<HKAttackParams>>> GetParseAttackPackage()
    {
        // Returns the live dictionary, not a copy, so ClearAttackSendPackage empties the same
        // object the caller holds.
        return heroAttackPackageList;
    }

    public void ClearAttackSendPackage()
    {
        heroAttackPackageList.Clear();
    }
    #endregion

    #region 动作
    /// <summary>
    /// 强制待机：结束当前技能并待机
    /// </summary>
    public void IdleForce()
    {
        // The running skill is ended first, so it stops before the sprite switches to idle.
        if (null != currentSpellDataL)
        {
            currentSpellDataL.SpellEnd();
        }
        Idle();
    }

    public bool isRunAction()
    {
        return IsRun();
    }

    /// <summary>
    /// 开始采集
    /// </summary>
    public void PickUp()
    {
        // The flag is set even when there is no action player, so isPickUpAction reports gathering
        // until PickUpEnd is called.
        isPickUp = true;
        if (null != actionPlayAction)
        {
            actionPlayAction.PlayActionByName("STATE_OTHER.PickUp");
        }
    }

    public void PickUpEnd()
    {
        isPickUp = false;
        Idle();
    }

    public bool isPickUpAction()
    {
        return isPickUp;
    }
    #endregion

    #region 变身与复活
    /// <summary>
    /// 变身成_state，持续_time秒；返回变身后的玩家精灵（这里变身在本对象上进行，所以返回自己）
    /// </summary>
    public virtual HKPlayerL TurnPlayerState(HKSpriteDefine.HKPlayerState _state, float _time, bool _isNet = false)
    {
        // The state and duration are set before the animation, so they are current even when there
        // is no action player.
        playerState = _state;
        turnedTime = _time;
        if (null != actionPlayAction)
        {
            actionPlayAction.PlayActionByName("STATE_OTHER.ShapeChange");
        }
        return this;
    }

    /// <summary>
    /// 变回人形态
    /// </summary>
    public virtual void ResumeHuman()
    {
        turnedTime = 0;
        // Falls back to Human when there is no sprite data.
        playerState = null != data ? (HKSpriteDefine.HKPlayerState)data.occupation : HKSpriteDefine.HKPlayerState.Human;
        if (null != ResumeHumanComplete)
        {
            // The callback runs after the state is restored, so handlers see the human state.
            ResumeHumanComplete(this);
        }
    }

    /// <summary>
    /// 复活：满血，解除死亡状态
    /// </summary>
    public void SpriteRevive()
    {
        // The dead flag and the Dead entry among the disabled actions are both cleared before Idle
        // is called at the end.
        IsSpriteDead = false;
        RemoveDisableAction(HKSpriteStateDisableActionDefine.Dead);
        if (null != data)
        {
            // HP is set straight to hp_max, so a revive always restores full health.
            data.HP = data.hp_max;
        }
        if (null != Behavior)
        {
            // The Behavior is enabled again, so its Process calls in Update take effect once more.
            Behavior.Enable = true;
        }
        Idle();
    }
    #endregion
}
