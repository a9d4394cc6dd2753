/*
 * Base for a spell driven by its caster's animation. SpellStart, AttackStartEvent, AttackEndEvent
 * and SpellEnd move AttackStage through A1, A2 and A3 and call the matching callbacks in
 * ActionStage, while the static StageChangeEvent reports start and end to listeners. On a hit,
 * SpriteCollisionEvent packs attacker, target, damage and direction through PackageAttackParams
 * and hands them to CallInjuredFunction. Subclasses override the empty hooks to add effects and
 * target finding.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能（和子弹所属技能）的基类：技能表数据、释放者、技能阶段事件，
/// 以及打包攻击参数并让目标受伤。
/// </summary>
public class HKSpellBaseDataL
{
    /// <summary>
    /// One static event of this type serves every spell of every caster, so listeners tell spells
    /// apart by the spell id.
    /// </summary>
    public delegate void StageChangeHandle(int _spellId, HKSpellDefine.SpellStageType _stage);

    /// <summary>
    /// 技能阶段变化（技能按钮据此显示状态）
    /// </summary>
    public static event StageChangeHandle StageChangeEvent;

    protected table_skill data;
    protected HKSpriteL owner;

    /// <summary>
    /// 当前阶段
    /// </summary>
    public HKSpellDefine.SpellPlayStage AttackStage = HKSpellDefine.SpellPlayStage.A3;
    /// <summary>
    /// 外部接收技能阶段回调（HKSpriteL.SpellByIdWithFunction）
    /// </summary>
    public HKSpellActionStage ActionStage;
    /// <summary>
    /// 技能等级
    /// </summary>
    public int CurrentSpellLevel = 1;

    public HKSpellBaseDataL()
    {
    }

    public HKSpellBaseDataL(table_skill _data, HKSpriteL _owner)
    {
        data = _data;
        owner = _owner;
    }

    public table_skill Data
    {
        get { return data; }
        set { data = value; }
    }

    public HKSpriteL Owner
    {
        get { return owner; }
        set { owner = value; }
    }

    /// <summary>
    /// Reports 0 when there is no table row, so callbacks still get an id.
    /// </summary>
    private int SpellId
    {
        get { return null != data ? data.id : 0; }
    }

    protected static void RaiseStageChange(int _spellId, HKSpellDefine.SpellStageType _stage)
    {
        if (null != StageChangeEvent)
        {
            StageChangeEvent(_spellId, _stage);
        }
    }

    #region 技能阶段
    /// <summary>
    /// 技能开始
    /// </summary>
    public virtual void SpellStart()
    {
        AttackStage = HKSpellDefine.SpellPlayStage.A1;
        StartEffectExecute();
        // The start effect plays before listeners hear of the start, and a2StartAction is called
        // here at A1, not at A2.
        RaiseStageChange(SpellId, HKSpellDefine.SpellStageType.Spell_Starting);
        if (null != ActionStage && null != ActionStage.a2StartAction)
        {
            ActionStage.a2StartAction(SpellId);
        }
    }

    /// <summary>
    /// 技能开始时的特效
    /// </summary>
    public virtual void StartEffectExecute()
    {
    }

    /// <summary>
    /// 攻击动作开始
    /// </summary>
    public virtual void AttackStartEvent()
    {
        AttackStage = HKSpellDefine.SpellPlayStage.A2;
        if (null != ActionStage && null != ActionStage.startAction)
        {
            ActionStage.startAction(SpellId);
        }
    }

    /// <summary>
    /// 攻击关键帧（动画事件），子类在这里找目标并造成伤害
    /// </summary>
    public virtual void AttackKeyFrame()
    {
    }

    /// <summary>
    /// 攻击动作结束，进入收招
    /// </summary>
    public virtual void AttackEndEvent()
    {
        AttackStage = HKSpellDefine.SpellPlayStage.A3;
        if (null != ActionStage && null != ActionStage.endAction)
        {
            ActionStage.endAction(SpellId);
        }
    }

    /// <summary>
    /// 每帧更新（技能释放中）
    /// </summary>
    public virtual void SpellUpdate()
    {
    }

    /// <summary>
    /// 技能结束
    /// </summary>
    public virtual void SpellEnd()
    {
        AttackStage = HKSpellDefine.SpellPlayStage.A3;
        if (null != ActionStage && null != ActionStage.a3Action)
        {
            ActionStage.a3Action(SpellId);
        }
        // Dropping ActionStage after a3Action means a later cast of this object fires no stale
        // callbacks until new ones are set.
        ActionStage = null;
        // The owner's current spell is cleared only if it is still this one, so an older spell
        // ending late leaves a newer one in place.
        if (null != owner && owner.CurrentSpellDataL == this)
        {
            owner.CurrentSpellDataL = null;
        }
        RaiseStageChange(SpellId, HKSpellDefine.SpellStageType.Spell_End);
    }

    /// <summary>
    /// 攻击判定碰到了精灵
    /// </summary>
    public virtual void SpriteCollisionEvent(HKSpriteL _spriteL)
    {
        if (null == _spriteL || null == owner)
        {
            return;
        }
        // The default hit applies damage from HKDamage for owner and target.
        CallInjuredFunction(PackageAttackParams(owner, _spriteL));
    }
    #endregion

    /// <summary>
    /// 在目标上播放一组特效，返回的特效与数据一一对应（没有创建出来的为null）
    /// </summary>
    public List<GameObject> ExecuteEffect(List<HKEffectDataBase> _effects, GameObject _target)
    {
        List<GameObject> results = new List<GameObject>();
        if (null == _effects)
        {
            return results;
        }
        // One entry is added per effect, so result i belongs to effect i.
        foreach (HKEffectDataBase effect in _effects)
        {
            results.Add(HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, _target));
        }
        return results;
    }

    #region 攻击
    /// <summary>
    /// 自动找目标：技能攻击距离内最近的敌人，找到后释放者转向它
    /// </summary>
    public virtual HKSpriteL AutoFindTarget()
    {
        if (null == owner)
        {
            return null;
        }
        // A row with no positive range falls back to 12.
        float distance = (null != data && data.spell_attack_distance > 0) ? data.spell_attack_distance : 12f;
        // 360 degrees searches all around the caster.
        HKSpriteL target = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByTransformWithOne(owner.HKTransform, distance, 360f, owner, HKSpriteDefine.HKSpritePower.Enemy);
        // Turning is skipped while rotation is disabled, but the target is still returned.
        if (null != target && !owner.IsDisableAction(HKSpriteDefine.HKDisableAction.ROTATE))
        {
            Vector3 dir = target.HKTransform.position - owner.HKTransform.position;
            dir.y = 0;
            // A target at the caster's position gives no direction, so LookRotation is not called
            // with a zero vector.
            if (dir.sqrMagnitude > 0.0001f)
            {
                owner.HKTransform.rotation = Quaternion.LookRotation(dir);
            }
        }
        return target;
    }

    /// <summary>
    /// 打包一次攻击：攻击者、目标、本技能、伤害、受击方向
    /// </summary>
    public HKAttackParams PackageAttackParams(HKSpriteL _source, HKSpriteL _target)
    {
        HKAttackParams attackParams = new HKAttackParams();
        attackParams.source = _source;
        attackParams.target = _target;
        attackParams.spellL = this;
        attackParams.dam = HKDamage.GetDamage(_source, _target);
        // If either side is null, hitDirection keeps its default.
        if (null != _source && null != _target)
        {
            Vector3 dir = _target.HKTransform.position - _source.HKTransform.position;
            dir.y = 0;
            // Coincident positions fall back to the attacker's facing.
            attackParams.hitDirection = dir.sqrMagnitude > 0.0001f ? dir.normalized : _source.HKTransform.forward;
        }
        return attackParams;
    }

    /// <summary>
    /// 让目标受伤；玩家的攻击同时记下，等待发给服务器
    /// </summary>
    public virtual void CallInjuredFunction(HKAttackParams _attackParams)
    {
        // Dead or absent targets take no damage and are not recorded.
        if (null == _attackParams || null == _attackParams.target || _attackParams.target.IsDead())
        {
            return;
        }
        // Only player-owned spells record the attack, and it is recorded before the target takes
        // the damage.
        HKPlayerL player = owner as HKPlayerL;
        if (null != player)
        {
            player.AddAttackPackage(_attackParams);
        }
        _attackParams.target.SpriteInjured(_attackParams);
    }
    #endregion
}
