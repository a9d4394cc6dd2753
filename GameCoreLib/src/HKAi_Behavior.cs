/*
 * Per-sprite AI state and its frame step. Enter sets the baselines for the timer and the hit
 * count. Process drops a dead target, measures the distance to a live one, and feeds the timer,
 * hit count and health percent to their perception nodes. It then runs the queued behavior nodes.
 * CastSpell turns the owner to the target before playing the spell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵的AI：目标、仇恨、感知与死亡回调，每帧由精灵调用Process
/// </summary>
public class HKAi_Behavior
{
    /// <summary>
    /// 全局开关：关掉时怪物AI都不运行（结算、断线等界面打开时）
    /// </summary>
    public static bool MonsterAi = true;

    public HKSpriteL ownerL;
    public bool Enable = true;
    /// <summary>
    /// 当前目标
    /// </summary>
    public HKSpriteL targetSpriteL;
    /// <summary>
    /// 打过自己的精灵
    /// </summary>
    public List<HKSpriteL> Hatred = new List<HKSpriteL>();
    /// <summary>
    /// 死亡时执行
    /// </summary>
    public List<Action> DeadActions = new List<Action>();
    /// <summary>
    /// 主动释放的技能
    /// </summary>
    public List<HKSpellDataL> ResistanceSkills = new List<HKSpellDataL>();
    /// <summary>
    /// 技能的最小攻击距离
    /// </summary>
    public float minAttackDistance = float.MaxValue;
    /// <summary>
    /// 到目标的距离
    /// </summary>
    public float toTargetDostamce;
    /// <summary>
    /// 攻击概率（百分比）
    /// </summary>
    public float attack_radios = 100f;

    /// <summary>
    /// At most one perception node per type, made on the first GetPerceptionNode call.
    /// </summary>
    private readonly Dictionary<HKAiPerceptionNode.PerceptionType, HKAiPerceptionNode> perceptionNodes = new Dictionary<HKAiPerceptionNode.PerceptionType, HKAiPerceptionNode>();
    /// <summary>
    /// Both stay zero if Enter is never called, so the timer then counts from game start and the
    /// hit count from an empty Hatred.
    /// </summary>
    private float enterTime;
    private int hatredCount;

    /// <summary>
    /// 行为节点（如PVP、天梯佣兵的AI），按加入顺序执行
    /// </summary>
    private readonly HKAiGroupNode subNodes;

    public HKAi_Behavior(HKSpriteL _ownerL)
    {
        ownerL = _ownerL;
        subNodes = new HKAiGroupNode(_ownerL);
    }

    /// <summary>
    /// 加入一个行为节点，排在已有节点之后
    /// </summary>
    public void AddSubNode(HKAiNode _node)
    {
        subNodes.AddSubNode(_node);
    }

    /// <summary>
    /// 开始运行
    /// </summary>
    public void Enter()
    {
        Enable = true;
        enterTime = Time.time;
        hatredCount = Hatred.Count;
    }

    public HKAiPerceptionNode GetPerceptionNode(HKAiPerceptionNode.PerceptionType _type)
    {
        HKAiPerceptionNode node;
        if (!perceptionNodes.TryGetValue(_type, out node))
        {
            node = new HKAiPerceptionNode(_type);
            perceptionNodes.Add(_type, node);
        }
        return node;
    }

    /// <summary>
    /// 去掉全部行为节点与目标
    /// </summary>
    public void RemoveAllSubNodes()
    {
        subNodes.RemoveAllSubNodes();
        targetSpriteL = null;
    }

    /// <summary>
    /// 每帧：更新到目标的距离与感知，再执行行为节点
    /// </summary>
    public void Process()
    {
        // Stops for a disabled AI, a missing owner or a dead owner, before any perception or node
        // runs.
        if (!Enable || null == ownerL || ownerL.IsDead())
        {
            return;
        }
        if (null != targetSpriteL)
        {
            if (targetSpriteL.IsDead())
            {
                // toTargetDostamce keeps its last value after the target dies.
                targetSpriteL = null;
            }
            else
            {
                toTargetDostamce = Vector3.Distance(ownerL.HKTransform.position, targetSpriteL.HKTransform.position);
            }
        }
        HKAiPerceptionNode node;
        if (perceptionNodes.TryGetValue(HKAiPerceptionNode.PerceptionType.定时器, out node))
        {
            // Seconds since Enter: entered at 10 s and now at 25 s gives 15.
            node.Perceive(Time.time - enterTime);
        }
        if (perceptionNodes.TryGetValue(HKAiPerceptionNode.PerceptionType.被攻击次数, out node))
        {
            // Hatred entries added since Enter: 3 then and 5 now gives 2; a shrinking Hatred gives
            // a negative count.
            node.Perceive(Hatred.Count - hatredCount);
        }
        // Requiring hp_max above zero keeps the division defined; HP 300 of hp_max 1200 gives 25.
        if (perceptionNodes.TryGetValue(HKAiPerceptionNode.PerceptionType.生命值, out node) && null != ownerL.Data && ownerL.Data.hp_max > 0)
        {
            node.Perceive(ownerL.Data.HP * 100f / ownerL.Data.hp_max);
        }
        // Behavior nodes run after this frame's perception actions.
        subNodes.Process();
    }

    /// <summary>
    /// 在_time秒内转向目标（_time为0时立刻转向）
    /// </summary>
    public void Rotate(Transform _target, float _time)
    {
        if (null == _target || null == ownerL)
        {
            return;
        }
        Vector3 dir = _target.position - ownerL.HKTransform.position;
        // Flattened so the turn is only around the vertical axis.
        dir.y = 0;
        // Too short a direction, as with a target on the owner's own spot, leaves the rotation
        // unchanged.
        if (dir.sqrMagnitude > 0.0001f)
        {
            ownerL.HKTransform.rotation = Quaternion.LookRotation(dir);
        }
    }

    /// <summary>
    /// 向目标释放技能（目标为空时向当前目标）
    /// </summary>
    public void CastSpell(HKSpellDataL _spell, HKSpriteL _target)
    {
        if (null == _spell || null == _spell.Data)
        {
            return;
        }
        HKSpriteL target = _target ?? targetSpriteL;
        if (null != target)
        {
            // Turns at once before casting; with no target, the spell still plays in the current
            // facing.
            Rotate(target.HKTransform, 0);
        }
        ownerL.PlaySpell(_spell.Data.id);
    }
}
