/*
 * The base MonoBehaviour for every sprite. It holds the sprite's HKSpriteData, camp, AI, animation
 * player and move controller, and each frame it ticks the current spell and the client buffs.
 * Actions are gated by a list of disable states, and an action is blocked when any of them forbids
 * it. Damage flows from SpriteInjured to InjuredDam, which lowers HP and calls Dead at 0; Dead
 * marks the sprite, blocks every action, clears buffs and runs the AI's death callbacks. Spells
 * must be installed by id before PlaySpell can run them, and only one is current at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵的基类：玩家、英雄、怪物、佣兵、NPC都从它派生。
/// 精灵有数据（HKSpriteData）、阵营、禁止行为状态、buff与技能，受到攻击时掉血，血量为0时死亡。
/// </summary>
public class HKSpriteL : MonoBehaviour
{
    public delegate void MoveToPointFinishHandle();
    public delegate void RotateFinishHandle();

    #region 数据
    /// <summary>
    /// InjuredDam reads this without a null check, so a sprite must be given data through Init
    /// before it can take damage.
    /// </summary>
    protected HKSpriteData data;
    protected string localId;
    public Animator animator;
    protected HKPlayAction actionPlayAction;
    /// <summary>
    /// 阵营
    /// </summary>
    public HKSpriteDefine.HKSpritePower power = HKSpriteDefine.HKSpritePower.Enemy;
    /// <summary>
    /// AI
    /// </summary>
    public HKAi_Behavior Behavior;
    /// <summary>
    /// 移动控制器
    /// </summary>
    public HKMoveController moveControl;
    /// <summary>
    /// 是否受重力
    /// </summary>
    public bool isGravity = true;
    /// <summary>
    /// 初始移动速度（减速buff结束后恢复）
    /// </summary>
    public float initMoveSpeed;
    /// <summary>
    /// 受击后是否还能被打断（霸体时为false）
    /// </summary>
    public bool IsHitAfter = true;

    /// <summary>
    /// 当前的禁止行为状态
    /// </summary>
    protected List<HKSpriteStateDisableActionDefine> disableActions = new List<HKSpriteStateDisableActionDefine>();
    /// <summary>
    /// 已装载的技能，按技能id
    /// </summary>
    protected Dictionary<int, HKSpellDataL> installedWithIdSpells = new Dictionary<int, HKSpellDataL>();
    /// <summary>
    /// 已装载的技能，按动作名的hash
    /// </summary>
    protected Dictionary<int, HKSpellDataL> installedWithActionNameHashSpells = new Dictionary<int, HKSpellDataL>();
    /// <summary>
    /// Only one spell is current. PlaySpell ends the previous spell before replacing it, and Update
    /// ticks this one every frame.
    /// </summary>
    protected HKSpellDataL currentSpellDataL;
    /// <summary>
    /// Set by Dead and cleared by Init and SafeRecoverEvent. IsDead also treats HP at or below 0 as
    /// dead, whatever this flag holds.
    /// </summary>
    private bool isSpriteDead;
    /// <summary>
    /// Created lazily through SpriteBuff. Update and Dead touch it only once it exists.
    /// </summary>
    protected HKSpriteBuff spriteBuff;
    private HKSpriteServerBackBuff serverBackBuff;

    /// <summary>
    /// 头顶的UI（血条、名字、称号、buff图标、伤害数字）
    /// </summary>
    public HKSpriteUI ui;

    /// <summary>
    /// 同 ui（有的子类用这个名字）
    /// </summary>
    public HKSpriteUI UI
    {
        get { return ui; }
    }

    public HKSpriteData Data
    {
        get { return data; }
        set { data = value; }
    }

    public string LocalId
    {
        get { return localId; }
        set { localId = value; }
    }

    public Transform HKTransform
    {
        get { return transform; }
    }

    public Animator HKAnimator
    {
        get { return animator; }
    }

    public HKPlayAction ActionPlayAction
    {
        get { return actionPlayAction; }
    }

    /// <summary>
    /// 身上的buff（客户端的buff），第一次用到时创建
    /// </summary>
    public HKSpriteBuff SpriteBuff
    {
        get
        {
            if (null == spriteBuff)
            {
                // Because creation is lazy, a sprite that never receives a buff gets no per-frame
                // buff update.
                spriteBuff = new HKSpriteBuff(this);
            }
            return spriteBuff;
        }
    }

    /// <summary>
    /// 服务器下发的buff，第一次用到时创建
    /// </summary>
    public HKSpriteServerBackBuff spriteServerBackBuff
    {
        get
        {
            if (null == serverBackBuff)
            {
                serverBackBuff = new HKSpriteServerBackBuff(this);
            }
            return serverBackBuff;
        }
    }

    public HKSpellDataL CurrentSpellDataL
    {
        get { return currentSpellDataL; }
        set { currentSpellDataL = value; }
    }

    public Dictionary<int, HKSpellDataL> InstalledWithIdSpells
    {
        get { return installedWithIdSpells; }
    }

    /// <summary>
    /// 是否已死亡
    /// </summary>
    public bool IsSpriteDead
    {
        get { return isSpriteDead; }
        set { isSpriteDead = value; }
    }

    /// <summary>
    /// 能否参与战斗：活着且有数据
    /// </summary>
    public bool IsCanFight
    {
        // Also false while this GameObject or any parent is inactive.
        get { return !IsDead() && data != null && gameObject.activeInHierarchy; }
    }
    #endregion

    #region 生命周期
    /// <summary>
    /// 初始化：数据、本地id、动画、buff
    /// </summary>
    public virtual void Init(HKSpriteData _spriteData, string _localId)
    {
        data = _spriteData;
        localId = _localId;
        // Clearing the flag lets a recycled sprite be reused. HP is not restored here, so IsDead
        // stays true while data.HP is 0.
        isSpriteDead = false;
        if (null == animator)
        {
            // The animator, play action and move controller are created only when missing, so
            // calling Init again keeps the existing ones. The play action is bound to whatever
            // animator is present at this point.
            animator = GetComponent<Animator>();
        }
        if (null == actionPlayAction)
        {
            actionPlayAction = new HKPlayAction(animator);
        }
        if (null == moveControl)
        {
            moveControl = new HKMoveController(this);
        }
        if (null != data)
        {
            // initMoveSpeed becomes the reference speed: ForceUpdateRunSpeed scales the animation
            // against it, and SafeRecoverEvent restores move_speed to it.
            initMoveSpeed = data.move_speed;
        }
        // Drops leftover disable states, including Dead from an earlier life.
        disableActions.Clear();
    }

    public virtual void Update()
    {
        if (null != currentSpellDataL)
        {
            // Each frame the current spell ticks before the buffs, and the buffs use Time.time as
            // their clock.
            currentSpellDataL.SpellUpdate();
        }
        if (null != spriteBuff)
        {
            spriteBuff.SpriteBuffUpdate(Time.time);
        }
    }

    public virtual void OnDestroy()
    {
    }

    /// <summary>
    /// 出生
    /// </summary>
    public virtual void Birth()
    {
        // Birth plays the birth audio and goes straight to idle. BirthEffect is not called from
        // here.
        BirthAudio();
        BirthEnd();
    }

    /// <summary>
    /// 出生结束，开始待机
    /// </summary>
    public virtual void BirthEnd()
    {
        Idle();
    }

    public virtual void BirthEffect()
    {
    }

    public virtual void BirthAudio()
    {
    }

    /// <summary>
    /// 回收前恢复可以复用的状态
    /// </summary>
    public virtual void SafeRecoverEvent()
    {
        // Resets death, disable states and the current spell without calling SpellEnd on it, and
        // puts move_speed back to the Init value. HP and buffs are left as they are.
        isSpriteDead = false;
        disableActions.Clear();
        currentSpellDataL = null;
        if (null != data)
        {
            data.move_speed = initMoveSpeed;
        }
    }
    #endregion

    #region 动作
    public virtual void Idle()
    {
        if (null != actionPlayAction)
        {
            actionPlayAction.PlayActionByName("STATE_IDLE.idle");
        }
    }

    public virtual void Run()
    {
        RunAction("STATE_RUN.run");
    }

    /// <summary>
    /// 播放移动动作；禁止移动时（除非强制）不播放并返回false
    /// </summary>
    public virtual bool RunAction(string _animationName, float _ratio = 1, bool _isForce = false)
    {
        // Dead or run-disabled sprites refuse to run, and _isForce skips both checks.
        if (!_isForce && (IsDead() || IsDisableAction(HKSpriteDefine.HKDisableAction.Run)))
        {
            return false;
        }
        if (null != actionPlayAction)
        {
            actionPlayAction.PlayActionByName(_animationName);
        }
        if (null != animator)
        {
            // The animator speed is set even when there is no play action. The default ratio of 1
            // means normal speed.
            animator.speed = _ratio;
        }
        return true;
    }

    public bool IsRun()
    {
        // The state is read from the action name's prefix; for example, STATE_RUN.run counts as
        // running.
        return null != actionPlayAction && null != actionPlayAction.currentActionName && actionPlayAction.currentActionName.StartsWith("STATE_RUN");
    }

    public bool IsIdle()
    {
        // With no play action, or no current action name, the sprite counts as idle.
        return null == actionPlayAction || null == actionPlayAction.currentActionName || actionPlayAction.currentActionName.StartsWith("STATE_IDLE");
    }

    public bool IsRunOrIdle()
    {
        // For the same missing cases IsRunOrIdle also answers true.
        if (null == actionPlayAction || null == actionPlayAction.currentActionName)
        {
            return true;
        }
        return IsRun() || actionPlayAction.currentActionName.StartsWith("STATE_IDLE");
    }

    /// <summary>
    /// 改变移动速度，动画速度随之改变
    /// </summary>
    public void ForceUpdateRunSpeed(float _speed)
    {
        if (null != data)
        {
            data.move_speed = _speed;
        }
        if (null != animator && IsRun())
        {
            // Animation speed follows the ratio to the starting speed: with initMoveSpeed 4 and
            // _speed 2 the animator runs at 0.5. When initMoveSpeed is 0 it uses 1 to avoid
            // dividing by zero. The ratio is only applied while running.
            animator.speed = initMoveSpeed > 0 ? _speed / initMoveSpeed : 1f;
        }
    }

    public virtual void Stun()
    {
        if (null != actionPlayAction)
        {
            actionPlayAction.PlayActionByName("STATE_DEBUFF.stun", 0f, 0f);
        }
    }

    public virtual void StunEnd()
    {
        Idle();
    }

    public void SetSpriteRootMotion(bool _isApply)
    {
        if (null != animator)
        {
            animator.applyRootMotion = _isApply;
        }
    }

    /// <summary>
    /// 显示或隐藏模型
    /// </summary>
    public void ShowOrHideByMeshRender(bool _show, bool isEnableBehaviourItem = false, bool isCancleChangeMat = false)
    {
        // Passing true includes renderers on inactive children, so hidden parts are toggled as
        // well.
        foreach (Renderer render in GetComponentsInChildren<Renderer>(true))
        {
            render.enabled = _show;
        }
        // The AI is switched on or off with the model only when the caller asks for it.
        if (isEnableBehaviourItem && null != Behavior)
        {
            Behavior.Enable = _show;
        }
    }
    #endregion

    #region 禁止行为
    /// <summary>
    /// 加上一个禁止行为状态（同一状态只加一次）
    /// </summary>
    public void AddDisableAction(HKSpriteStateDisableActionDefine _state)
    {
        // Duplicates are ignored, so a single RemoveDisableAction call fully lifts a state.
        if (null != _state && !disableActions.Contains(_state))
        {
            disableActions.Add(_state);
        }
    }

    public void RemoveDisableAction(HKSpriteStateDisableActionDefine _state)
    {
        // Removing a state that is not present does nothing.
        disableActions.Remove(_state);
    }

    /// <summary>
    /// 该行为是否被禁止（任一状态禁止即为禁止）
    /// </summary>
    public bool IsDisableAction(HKSpriteDefine.HKDisableAction _action)
    {
        // One state forbidding the action is enough to block it, and an empty list allows
        // everything.
        foreach (HKSpriteStateDisableActionDefine state in disableActions)
        {
            if (state.IsDisable(_action))
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 受伤
    /// <summary>
    /// 受到攻击：音效、特效、震屏、掉血，还活着时播放受击动作
    /// </summary>
    public virtual void SpriteInjured(HKAttackParams _attackParams)
    {
        // Null params and dead targets are ignored.
        if (null == _attackParams || IsDead())
        {
            return;
        }
        // An INJURED disable state blocks the whole hit, including its sound and effects.
        if (IsDisableAction(HKSpriteDefine.HKDisableAction.INJURED))
        {
            return;
        }
        // Sound, effect and shake come before damage, so they still show on the killing blow.
        // Turning and the hit animation only happen if the sprite survives.
        InjuredSound(_attackParams);
        InjuredEffect(_attackParams);
        InjuredShakScreen(_attackParams);
        if (InjuredDam(_attackParams))
        {
            InjuredRotate(_attackParams);
            InjuredAction(_attackParams);
        }
    }

    /// <summary>
    /// 扣除攻击的伤害，返回是否还活着
    /// </summary>
    public virtual bool InjuredDam(HKAttackParams _attackParams)
    {
        if (null != Behavior && null != _attackParams.source)
        {
            // The source goes into the AI's hatred before damage is taken, even when the hit
            // kills.
            Behavior.Hatred.Add(_attackParams.source);
        }
        return InjuredDam(_attackParams.dam);
    }

    /// <summary>
    /// 扣除伤害（不掉血状态下不扣），血量到0时死亡；返回是否还活着
    /// </summary>
    public virtual bool InjuredDam(HKDamage.DamHandle _dam)
    {
        if (IsDead())
        {
            return false;
        }
        // Under NOT_CUT_BLOOD no HP is taken, but the death check below still runs.
        if (null != _dam && !IsDisableAction(HKSpriteDefine.HKDisableAction.NOT_CUT_BLOOD))
        {
            // HP is floored at 0; for example, HP 50 and damage 80 leave 0.
            data.HP = Math.Max(0, data.HP - _dam.damNum);
        }
        if (data.HP <= 0)
        {
            // Dead runs inside this call, so by the time the caller sees false, death handling is
            // already done.
            Dead();
            return false;
        }
        return true;
    }

    /// <summary>
    /// buff造成的伤害（中毒、燃烧、流血等每跳一次）：按伤害扣血，血量到0时死亡；已死亡或伤害不大于0时不处理
    /// </summary>
    public virtual void SpriteBuffInjured(HKBuffL _buff, int _dam)
    {
        // Non-positive damage is dropped, so a buff tick can never heal.
        if (IsDead() || _dam <= 0)
        {
            return;
        }
        // Goes straight to InjuredDam, skipping the INJURED check, hatred and effects that
        // SpriteInjured applies.
        InjuredDam(new HKDamage.DamHandle { damNum = _dam });
    }

    /// <summary>
    /// 受击动作
    /// </summary>
    public virtual void InjuredAction(HKAttackParams _attackParams)
    {
        // Super armor (IsHitAfter false) or an ANIMATOR disable state skips both the hit animation
        // and the knockback.
        if (!IsHitAfter || IsDisableAction(HKSpriteDefine.HKDisableAction.ANIMATOR))
        {
            return;
        }
        if (null != actionPlayAction)
        {
            actionPlayAction.PlayActionByName(_attackParams.actionName, 0f, 0f);
        }
        HitBack(_attackParams);
    }

    /// <summary>
    /// 击退：沿受击方向以hitBackSpeed移动hitBackDuration秒（时长为0表示没有击退）；
    /// 静态物件和不能移动的精灵不被击退
    /// </summary>
    protected void HitBack(HKAttackParams _attackParams)
    {
        // Zero duration or zero speed means no knockback, and static objects and run-disabled
        // sprites are never moved.
        if (_attackParams.hitBackDuration <= 0 || _attackParams.hitBackSpeed <= 0 || (null != data && data.IsStatic) || IsDisableAction(HKSpriteDefine.HKDisableAction.Run))
        {
            return;
        }
        Vector3 direction = _attackParams.hitDirection;
        // The direction is flattened to the ground plane. A near-zero result, with a squared
        // length under 0.0001, is dropped so a zero vector is never normalized.
        direction.y = 0;
        if (direction.sqrMagnitude < 0.0001f)
        {
            return;
        }
        // Each hit starts its own coroutine, so overlapping knockbacks add up.
        StartCoroutine(HitBackMove(direction.normalized, _attackParams.hitBackSpeed, _attackParams.hitBackDuration));
    }

    private System.Collections.IEnumerator HitBackMove(Vector3 _direction, float _speed, float _duration)
    {
        float left = _duration;
        while (left > 0 && !IsDead())
        {
            // Waits one frame, then moves by the frame time capped at the time left, so the total
            // distance is speed times duration; for example, speed 5 for 0.2 s moves 1 unit.
            // Movement stops early if the sprite dies.
            yield return null;
            float step = Mathf.Min(left, Time.deltaTime);
            left -= step;
            HKTransform.position += _direction * _speed * step;
        }
    }

    /// <summary>
    /// 受击时转向攻击者
    /// </summary>
    public virtual void InjuredRotate(HKAttackParams _attackParams)
    {
        if (!_attackParams.isRotationToSource || null == _attackParams.source || IsDisableAction(HKSpriteDefine.HKDisableAction.ROTATE))
        {
            return;
        }
        // The direction is flattened so the sprite turns only around the vertical axis. A source
        // at the same spot leaves the rotation unchanged.
        Vector3 dir = _attackParams.source.HKTransform.position - HKTransform.position;
        dir.y = 0;
        if (dir.sqrMagnitude > 0.0001f)
        {
            HKTransform.rotation = Quaternion.LookRotation(dir);
        }
    }

    public virtual void InjuredEffect(HKAttackParams _attackParams)
    {
        if (null == _attackParams.hitEffectDatas)
        {
            return;
        }
        foreach (HKEffectDataBase effect in _attackParams.hitEffectDatas)
        {
            // Each hit effect is spawned on this sprite's GameObject through HKEffectManager.
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, gameObject);
        }
    }

    public virtual void InjuredSound(HKAttackParams _attackParams)
    {
    }

    /// <summary>
    /// 主角被打或主角打中时震屏
    /// </summary>
    public virtual void InjuredShakScreen(HKAttackParams _attackParams)
    {
        if (!_attackParams.IsShakeScreen)
        {
            return;
        }
        HKSpriteL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // Shakes only when the hero is the one hit or the attacker, so fights between other
        // sprites never move the camera.
        if (null == hero || (hero != this && hero != _attackParams.source))
        {
            return;
        }
        Vector4 p = _attackParams.shakeScreenParams;
        // The four packed values are passed in order to ScreenShake, and both y and z must be
        // positive for a shake to start.
        if (p.y > 0 && p.z > 0)
        {
            HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().ScreenShake(p.x, p.y, p.z, p.w);
        }
    }

    /// <summary>
    /// 加血，不超过血量上限
    /// </summary>
    public void AddSpriteHP(long _hp)
    {
        if (IsDead() || null == data)
        {
            return;
        }
        // Capped at hp_max; for example, HP 90 with max 100 plus 30 gives 100. A negative _hp is
        // neither floored nor checked for death here.
        data.HP = Math.Min(data.hp_max, data.HP + _hp);
    }
    #endregion

    #region 死亡
    public bool IsDead()
    {
        // Either the flag or HP at or below 0 counts, so a sprite whose HP was set to 0 elsewhere
        // is dead before Dead has run.
        return isSpriteDead || (null != data && data.HP <= 0);
    }

    /// <summary>
    /// 死亡：禁止一切行为，去掉buff，播放死亡动作，执行AI的死亡回调
    /// </summary>
    public virtual void Dead()
    {
        // The early return keeps death handling from running twice, for example when a buff tick
        // and a hit land in the same frame.
        if (isSpriteDead)
        {
            return;
        }
        isSpriteDead = true;
        if (null != data)
        {
            data.HP = 0;
        }
        // The Dead disable state is what blocks every later action through IsDisableAction.
        AddDisableAction(HKSpriteStateDisableActionDefine.Dead);
        if (null != spriteBuff)
        {
            spriteBuff.RemoveAllBuff();
        }
        DeadAudio();
        DeadActionStart();
        if (null != Behavior)
        {
            // The AI is disabled before its death callbacks run.
            Behavior.Enable = false;
            foreach (Action action in Behavior.DeadActions)
            {
                action();
            }
        }
        // DeadActionEnd runs right after DeadActionStart in the same call, so overrides cannot
        // count on the death animation having finished.
        DeadActionEnd();
    }

    public virtual void DeadActionStart()
    {
        if (null != actionPlayAction)
        {
            actionPlayAction.DeadAction();
        }
    }

    /// <summary>
    /// 死亡动作结束
    /// </summary>
    public virtual void DeadActionEnd()
    {
    }

    public virtual void DeadEffect(HKEffectDataBase _effectDataBase)
    {
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(_effectDataBase, gameObject);
    }

    public virtual void DeadAudio()
    {
    }

    /// <summary>
    /// 从精灵管理器中移除
    /// </summary>
    public void RemoveSprite(string _localId)
    {
        // Removes the sprite with the _localId passed in, which does not have to be this sprite's
        // own id.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(_localId, true);
    }

    /// <summary>
    /// 掉落事件（怪物死亡等）。掉落物由服务器下发，这里只记下最后一次的事件，供子类与掉落表现使用
    /// </summary>
    public virtual void DropEvent(int _actionType, int _param = 0)
    {
        // Each call overwrites the value stored by the previous one.
        lastDropAction = _actionType;
    }

    /// <summary>
    /// 最后一次掉落事件的类型，没有时为-1
    /// </summary>
    public int lastDropAction = -1;
    #endregion

    #region buff
    /// <summary>
    /// 加一个buff（_hurtNum：buff造成的伤害，_caster：施加者，_buffEvent：加上时的回调），返回加上的buff；
    /// 没有该buff数据或被同类、同组的buff挡住时返回null
    /// </summary>
    public virtual HKBuffL AddBuff(int _buffId, int _buffLevel, long hurtNum = 0, HKSpriteL _caster = null, HKSpriteBuff.AddBuffEvent _buffEvent = null)
    {
        // Goes through the SpriteBuff property, so the buff holder is created on first use.
        return SpriteBuff.AddBuff(_buffId, _buffLevel, hurtNum, _caster, _buffEvent);
    }
    #endregion

    #region 技能
    /// <summary>
    /// 装载技能：已装载的直接返回，否则按技能表（HKSpellDataManager）创建并装载；表里没有时返回null
    /// </summary>
    public virtual HKSpellDataL InstallSpellDataById(int _spellId)
    {
        HKSpellDataL spell;
        // Installing the same id twice returns the same instance, so its level and cool-down state
        // survive.
        if (installedWithIdSpells.TryGetValue(_spellId, out spell))
        {
            return spell;
        }
        table_skill data = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_spellId);
        if (null == data)
        {
            return null;
        }
        // Create picks a per-spell subclass when one exists, then the result is stored by id.
        return InstallSpell(HKSpellDataL.Create(data, this));
    }

    /// <summary>
    /// 装载一个技能（按其技能id）
    /// </summary>
    public HKSpellDataL InstallSpell(HKSpellDataL _spell)
    {
        // Keyed by the spell's row id, so a spell already installed under that id is replaced.
        // Both _spell and its Data must be non-null.
        installedWithIdSpells[_spell.Data.id] = _spell;
        return _spell;
    }

    /// <summary>
    /// 学习并装载技能，设定技能等级
    /// </summary>
    public HKSpellDataL LearnAndInstallByid(int _spellId, int _level)
    {
        HKSpellDataL spell = InstallSpellDataById(_spellId);
        if (null != spell)
        {
            // The level is set whether the spell was just installed or was already installed.
            spell.CurrentSpellLevel = _level;
        }
        return spell;
    }

    /// <summary>
    /// 释放已装载的技能；死亡、禁止施法或没有装载该技能时返回null
    /// </summary>
    public HKSpellDataL PlaySpell(int _spellId, float _transition = 0)
    {
        if (IsDead() || IsDisableAction(HKSpriteDefine.HKDisableAction.SPELL))
        {
            return null;
        }
        HKSpellDataL spell;
        // Only installed spells can be played, so InstallSpellDataById or LearnAndInstallByid must
        // come first.
        if (!installedWithIdSpells.TryGetValue(_spellId, out spell))
        {
            return null;
        }
        // Replaying the current spell skips SpellEnd on it, but SpellStart still runs again.
        if (null != currentSpellDataL && currentSpellDataL != spell)
        {
            currentSpellDataL.SpellEnd();
        }
        currentSpellDataL = spell;
        // OnSpellPlayed runs after the spell becomes current and before SpellStart.
        OnSpellPlayed(spell);
        spell.SpellStart();
        return spell;
    }

    /// <summary>
    /// 释放了一个技能
    /// </summary>
    protected virtual void OnSpellPlayed(HKSpellDataL _spell)
    {
    }

    /// <summary>
    /// 冲向目标后释放技能
    /// </summary>
    public virtual void RushPlaySpell(int _spellId, float _transition = 0)
    {
        // The base version plays in place with no rush, passing _transition through.
        PlaySpell(_spellId, _transition);
    }

    /// <summary>
    /// 释放技能，并由_stage接收技能各阶段的回调
    /// </summary>
    public HKSpellDataL SpellByIdWithFunction(int _spellId, HKSpellActionStage _stage)
    {
        HKSpellDataL spell = PlaySpell(_spellId);
        if (null != spell)
        {
            // The stage is attached only after PlaySpell returns, which means after SpellStart has
            // already run.
            spell.ActionStage = _stage;
        }
        return spell;
    }
    #endregion

    #region 朝向、本地配置与伤害显示
    /// <summary>
    /// 朝 _point 转一步（水平面上），_step 是每次插值的比例（0到1），1 即立刻朝向
    /// </summary>
    public void RotateToTargetByPoint(Vector3 _point, float _step)
    {
        Vector3 dir = _point - transform.position;
        dir.y = 0;
        // A point at the sprite's own position is skipped so LookRotation never gets a zero
        // vector.
        if (dir.sqrMagnitude <= 0.0001f)
        {
            return;
        }
        Quaternion target = Quaternion.LookRotation(dir);
        // Clamping keeps the step within 0 to 1; with 0.5, each call turns halfway toward the
        // target.
        transform.rotation = Quaternion.Slerp(transform.rotation, target, Mathf.Clamp01(_step));
    }

    /// <summary>
    /// 本精灵模型的本地配置（出生、死亡特效），按数据的 avatarid 找，没有返回null
    /// </summary>
    public HKSpriteLocalItem GetOwnerLocalItem()
    {
        if (null == data)
        {
            return null;
        }
        // Looks up by the avatarid string exactly as it is stored on the data.
        return DataBaseManager<HKSpriteLocalDataManager, HKSpriteLocalItem>.GetInstance().GetSpriteLocalDataByAvatar(data.avatarid);
    }

    /// <summary>
    /// 在头顶显示这次伤害的数字
    /// </summary>
    public void ShowDamInfo(HKDamage.DamHandle _dam)
    {
        if (null != ui)
        {
            // Without a ui nothing is shown, and the damage number is dropped.
            ui.ShowAttackNum(_dam);
        }
    }
    #endregion
}
