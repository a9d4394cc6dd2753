/*
 * Mercenary sprite that adds mercenary rules to HKSpriteL: outside the attack-mercenary scene the
 * damage overrides return true without running the base damage code, and birth adds the Banlock
 * disable action. Spells pushed by the server arrive in NetMessage_PlaySpell, which decides from
 * the current spell's stage and priority whether PlaySpellByServerTarget plays them now; that
 * method faces the mercenary and sets the server-given level on the played spell. DeadActionEnd
 * splits by boss, HKHeroL owner and other owners, and SafeRecoverEvent prepares a removed instance
 * for reuse.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class HKMercenL : HKSpriteL, HKISpellByNet
{
    #region 战斗类型
    public enum BehaviorType
    {
        /// <summary>
        /// 攻击自身目标
        /// </summary>
        主动攻击,
        /// <summary>
        /// 被动同步攻击
        /// </summary>
        被动攻击
    }

    /// <summary>
    /// 自动战斗或者野外依随默认角度y
    /// </summary>
    protected float selfDefaultAngle;

    /// <summary>
    /// Copied onto the played spell's CurrentSpellLevel in PlaySpellByServerTarget; stays 1 until
    /// set.
    /// </summary>
    private int nextSpellLevelByServer = 1;
    /// <summary>
    /// 服务器控制下一个技能的id
    /// </summary>
    protected int spellNextIdByServer = -1;
    protected int targetTypeByServer = -1;
    /// <summary>
    /// 只能使用非无Cd状态
    /// 公共冷却Cd
    /// </summary>
    public List<HKSpellDataL> freeSpells = new List<HKSpellDataL>();

    public int SpellNextIdByServer
    {
        get { return spellNextIdByServer; }
        set { spellNextIdByServer = value; }
    }

    public int TargetTypeByServer
    {
        get { return targetTypeByServer; }
        set { targetTypeByServer = value; }
    }

    /// <summary>
    /// Updated only when the server message carries a target, so a targetless message keeps the
    /// previous id.
    /// </summary>
    protected string targetIdByServer;
    public string TargetIdByServer
    {
        get { return targetIdByServer; }
        set { targetIdByServer = value; }
    }
    /// <summary>
    /// 客户端计算
    /// </summary>
    public  HKMercenL.BehaviorType mBehaviorType;
    /// <summary>
    /// Gates only the server death request in DeadActionEnd; the tips and cleanup there run either
    /// way.
    /// </summary>
    public bool m_netMercen = true;
    //  ------------------------------------
    public float SelfAngleY
    {
        get
        {
            return selfDefaultAngle;
        }
        set
        {
            selfDefaultAngle = value;
        }
    }
    public HKSpriteMonsterL OwnerLastAttckMonsterL; //即将攻击的对象
    /// <summary>
    /// Sent with the death request and stored as the dead mercenary id.
    /// </summary>
    public int serverID; //本身的id;
    public bool HasHalo = false;
    #endregion
    #region 所属player
    /// <summary>
    /// When CommonTools.IsInMorePVP() is true, BirthEnd compares MyPlayerLId with the hero's
    /// Data.id; otherwise it compares MyPlayerL itself with the hero.
    /// </summary>
    public HKPlayerL MyPlayerL = null;
    public bool serverControl = false;
    public int MyPlayerLId = 0;
    public int MyPlayerLGuldId = 1; //公会ID;
    #endregion

    public int NextSpellLevelByServer
    {
        get { return nextSpellLevelByServer; }
        set { nextSpellLevelByServer = value; }
    }
    #region 生命周期
    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        // Reset on every Init so a reused instance starts without server control.
        serverControl = false;
    }
    public override void Birth()
    {
        base.Birth();
    }
    public override void BirthEnd()
    {
        base.BirthEnd();
        bool isMyGuildMercen = false;  //默认不是我的公会佣兵
        if (CommonTools.IsInMorePVP()) //公会激战佣兵比较不能用playerl因为会变
        {
            isMyGuildMercen = MyPlayerLId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;//看看这个佣兵是不是我的;
        }
        else
        {
            isMyGuildMercen = MyPlayerL == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        }
        // Ownership decides only the birth audio, which also needs a non-empty mercen_audio on
        // Data read as table_mercen_model.
        if (isMyGuildMercen && !string.IsNullOrEmpty(((table_mercen_model)this.Data).mercen_audio))
        {
            HKAudio.Play(((table_mercen_model)this.Data).mercen_audio, 1.0f);
        }
        //佣兵默认添加封禁状态
        //PVPTest 特殊处理
        if (!CommonTools.IsInAttackMercenScene())
        {
            AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
        }
    }

    public void MoveEffect()
    {
        // Plays the same birth effect path that HKMercenFollowPlayer uses when teleporting, on
        // this object.
        var effect = new HKEffectDataBase { path = "FX/CH/COM/FX_CH_Com_Birth", IsRelativelyCoordinate = true };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, this.gameObject);
    }

    public override bool InjuredDam(HKAttackParams _attackParams)
    {
        // Outside the attack-mercenary scene base.InjuredDam never runs and the result is always
        // true.
        if (CommonTools.IsInAttackMercenScene())
        {
            var b = base.InjuredDam(_attackParams);
            return b;
        }
        //PVE或者剧情佣兵
        else
        {
            return true;
        }
    }
    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        // Outside that scene an injury does nothing here; inside it, a boss-power mercenary also
        // refreshes the boss HP window after the base handling.
        if (CommonTools.IsInAttackMercenScene())
        {
            base.SpriteInjured(_attackParams);
            if ((int)this.power == (int)HKSpriteDefine.SpritePower.Boss)
            {
                HKBossNameHpWindow.BossHpChange(this);
            }
        }
    }
    public override bool InjuredDam(HKDamage.DamHandle _dam)
    {
        // Same scene rule as the other InjuredDam overload.
        return CommonTools.IsInAttackMercenScene() ? base.InjuredDam(_dam) : true;
    }
    public override void DeadActionEnd()
    {
        // Bosses leave through the sprite manager's RemoveSpriteById and skip base.DeadActionEnd.
        if ((int)power == (int)HKSpriteDefine.SpritePower.Boss)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(localId, true);
            return;
        }
        else if(this.MyPlayerL is HKHeroL)
        {
            // An HKHeroL owner sends the server notice when m_netMercen is set, shows the tips,
            // records serverID, then falls through to the cleanup after this chain.
            if(m_netMercen)
            {
				HKRequestManager.getInstance ().reqMercenLDeadInInstace (serverID);
            }
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Your mercenary is dead");
            HKGuanQiaPlay.Instance.DeadMercenId = this.serverID;
            HKDebug.Log("刷新佣兵，添加入死亡列表：" + this.serverID);        
        }
        else
        {
            // Any other owner, including none, gets only the base handling; none of the cleanup
            // below runs.
            base.DeadActionEnd();
            return;

        }
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No mercenary deployed");
        //更新对象字典
        if (this.MyPlayerL != null)
        {
            this.MyPlayerL.mercenLs.Remove(this.localId);
        }
        // This localId is also removed from the manager's other-mercenary dictionary when present.
        if(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().OthermerMercenLs!=null && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().OthermerMercenLs.ContainsKey(localId))
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().OthermerMercenLs.Remove(this.localId);
        }
        // Unity destroys the object at frame end, so base.DeadActionEnd still runs on a live
        // object.
        UnityEngine.Object.Destroy(this.gameObject);
        base.DeadActionEnd();
        
    }
    /// <summary>
    /// 在移除之前恢复可以复用的信息
    /// 角色属性
    /// 状态
    /// 角色模型修改
    /// </summary>
    public override void SafeRecoverEvent()
    {
        // Runs before removal so a pooled instance comes back idle, with its CharacterController
        // enabled, no halo effect child and no HKMercenFollowPlayer.
        base.SafeRecoverEvent();
        this.Idle();
        CharacterController cc = HKTransform.GetComponent<CharacterController>();
        if (null != cc)
        {
            cc.enabled = true;
        }
        GameObject fxMercenHalo = PigeonCoopToolkit.AllTheTags.Tags.FindFirtChildWithTag(HKTransform.gameObject, HKTags.TAG_FX_MERCEN_HALO);
        if (null != fxMercenHalo)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(fxMercenHalo);
        }
        HKMercenFollowPlayer mfp = HKTransform.GetComponent<HKMercenFollowPlayer>();
        if (null != mfp)
        {
            GameObject.Destroy(mfp);
        }
        HKDebug.Log("佣兵回收");
    }

    #endregion
    #region 更新

    public override void Update()
    {
        base.Update();
        //移动控制器
        if (this.moveControl != null)
        {
            // Gravity is applied before the move update in the same frame, and Behavior.Process
            // runs after movement.
            if (this.isGravity)
            {
                moveControl.UpdateGravity();
            }
            moveControl.MoveControllerUpdate();
        }
        if (Behavior != null)
        {
            Behavior.Process();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        HKDebug.Log("佣兵被删了");
    }
    #endregion

    /// <summary>
    /// 服务器推送拥兵技能
    /// 客户端处理技能表现
    /// </summary>
    /// <param name="_spellId"></param>
    /// <param name="_target"></param>
    /// <param name="_angle"></param>
    public virtual void NetMessage_PlaySpell(int _spellId, HKSpriteL _target, float _angle)
    {
        //接收连续的技能数据
        spellNextIdByServer = _spellId;
        // The spell id, and the target id when a target is given, are stored before deciding
        // whether to play; with no current spell, or one in stage A3, the new spell plays at once,
        // otherwise only a strictly higher priority interrupts.
        if (null != _target)
        {
            targetIdByServer = _target.LocalId;
        }
        //策划流程:在播放技能需要检测技能停止时长，间隔时间检测冲突技能
        //技能x是A1，技能y是A2
        if (null != CurrentSpellDataL)
        {
            //当前播放的技能处于没有移动特效的阶段
            if (CurrentSpellDataL.AttackStage == HKSpellDefine.SpellPlayStage.A3)
            {
                PlaySpellByServerTarget(_spellId, _target, _angle);
            }
            //否则按照技能优先级进行判断
            else if (null != DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_spellId))
            {
                // An id missing from the skill table plays nothing; e.g. a current priority of 2
                // is interrupted by priority 3 but not by 2 or lower.
                var newSpellData = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_spellId);
                //参数技能优先级大于当前播放技能优先级
                if (CurrentSpellDataL.Data.priority < newSpellData.priority)
                {
                    PlaySpellByServerTarget(_spellId, _target, _angle);
                }
                else
                {
                    // A spell of equal or lower priority only updates the stored facing angle.
                    selfDefaultAngle = _angle;
                }
            }
        }
        else
        {
            //立即播放下一个技能表现
            PlaySpellByServerTarget(_spellId, _target, _angle);
        }
    }

    /// <summary>
    /// 根据服务器为准的目标
    /// 客户端控制自身，播放特效
    /// </summary>
    /// <param name="_spellId"></param>
    /// <param name="_target"></param>
    public void PlaySpellByServerTarget(int _spellId, HKSpriteL _target, float _angleY)
    {
        if (_spellId == 1703)
        {
            HKDebug.Log("test = 1703");
        }

        //服务器控制目标或者方向
        if (null != _target)
        {
            //佣兵看向目标需要忽略Y轴
            HKToolsUtil.HKLookAtIgnoreY(this.HKTransform, _target.HKTransform);
        }
        else
        {
            // With no target the server angle sets only the Y rotation, keeping X and Z.
            HKTransform.localEulerAngles = new Vector3(HKTransform.localEulerAngles.x, _angleY, HKTransform.localEulerAngles.z);
        }
        // When PlaySpell returns null no level is applied; otherwise the spell takes
        // NextSpellLevelByServer.
        var sd = PlaySpell(_spellId);
        if (null != sd)
        {
            sd.CurrentSpellLevel = NextSpellLevelByServer;
        }
    }
}
