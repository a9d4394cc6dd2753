/*
 * The locally controlled hero, which adds shortcut-key casting, cooldown timing, the fight HUD's
 * cooldown display, straight-line navigation and the auto-fight behavior to HKPlayerL. Each Update
 * runs the base update, then ticks every installed skill's cdRts and redraws each key's button,
 * then moves toward navTarget while m_navToTarget is set. Casts go through PlaySpell;
 * OnSpellPlayed logs every cast time in spellPlayDic for GetMinSpellByDic and reports casts by the
 * scene's hero to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主角（本机玩家操控的英雄）：技能快捷键、冷却、寻路、自动战斗，攻击包定时发给服务器
/// </summary>
public partial class HKHeroL : HKPlayerL
{
    /// <summary>
    /// 快捷键上的技能（同一键上可以有多个技能，如普攻连招）
    /// </summary>
    protected Dictionary<HKSpellDefine.SpellShortKey, List<HKSpellDataL>> spellShortKeys = new Dictionary<HKSpellDefine.SpellShortKey, List<HKSpellDataL>>();
    /// <summary>
    /// 默认攻击距离（自动战斗找目标）
    /// </summary>
    public float DefaultAttackDistance = 3;
    /// <summary>
    /// 摄像机跟随点
    /// </summary>
    public Transform cameraAnchor;
    /// <summary>
    /// 技能界面上展示的技能：技能id -> 等级
    /// </summary>
    public Dictionary<int, int> playerSkillItems;
    /// <summary>
    /// 战斗模式
    /// </summary>
    public HKFightModeDefine.FightMode fightMode;
    /// <summary>
    /// 技能的释放时间（秒），按技能id，定时报给服务器查加速
    /// </summary>
    private readonly Dictionary<int, List<float>> spellPlayDic = new Dictionary<int, List<float>>();
    /// <summary>
    /// 是否正在寻路
    /// </summary>
    public bool m_navToTarget;
    private Vector3 navTarget;
    private float navStopDistance;

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        power = HKSpriteDefine.HKSpritePower.Self;
        // Cleared so that a hero initialized again keeps no keys from before; ReinstallSpellKeys
        // fills them back.
        spellShortKeys.Clear();
    }

    public override void Update()
    {
        base.Update();
        UpdateSpellCD();
        if (m_navToTarget)
        {
            UpdateNav();
        }
    }

    #region 技能
    /// <summary>
    /// 已装载的技能
    /// </summary>
    public HKSpellDataL GetSpellDataById(int _spellId)
    {
        HKSpellDataL spell;
        // TryGetValue leaves spell null when the id isn't installed, so callers get null rather
        // than an exception.
        installedWithIdSpells.TryGetValue(_spellId, out spell);
        return spell;
    }

    /// <summary>
    /// 快捷键上的全部技能
    /// </summary>
    public List<HKSpellDataL> GetSpellGroupByGroupIndex(HKSpellDefine.SpellShortKey _key)
    {
        List<HKSpellDataL> list;
        spellShortKeys.TryGetValue(_key, out list);
        return list;
    }

    /// <summary>
    /// 快捷键上的第一个技能
    /// </summary>
    public HKSpellDataL GetFirtSpellByGroupIndex(HKSpellDefine.SpellShortKey _key)
    {
        List<HKSpellDataL> list = GetSpellGroupByGroupIndex(_key);
        return (null != list && list.Count > 0) ? list[0] : null;
    }

    /// <summary>
    /// 按快捷键释放技能：普攻按连招顺序轮流，其它键释放第一个不在冷却中的技能
    /// </summary>
    public HKSpellDataL SpellByShortKey(HKSpellDefine.SpellShortKey _key)
    {
        List<HKSpellDataL> list = GetSpellGroupByGroupIndex(_key);
        if (null == list || list.Count == 0)
        {
            return null;
        }
        HKSpellDataL spell = null;
        if (_key == HKSpellDefine.SpellShortKey.NormalAttack)
        {
            // IndexOf gives -1 when the current spell is not on this key, so the combo restarts at
            // index 0; with three spells and the current one at index 2, (2 + 1) % 3 wraps back to
            // 0.
            int index = list.IndexOf(currentSpellDataL);
            spell = list[(index + 1) % list.Count];
        }
        else
        {
            foreach (HKSpellDataL item in list)
            {
                // A skill with no cooldown, or one whose timer has run out, is ready; list order
                // decides which ready skill is cast.
                if (item.IsCdZero || item.cdRts <= 0)
                {
                    spell = item;
                    break;
                }
            }
        }
        if (null == spell)
        {
            return null;
        }
        HKSpellDataL played = PlaySpell(spell.Data.id);
        // The cooldown starts only when PlaySpell returns a spell, so a refused cast costs
        // nothing; skills without a cooldown and a RunTimeCD of zero leave cdRts unchanged.
        if (null != played && !played.IsCdZero && played.RunTimeCD > 0)
        {
            played.cdRts = played.RunTimeCD;
        }
        return played;
    }

    /// <summary>
    /// 在技能界面上演示技能
    /// </summary>
    public void PlaySpellOnSpellLayer(int _spellId, float _transition)
    {
        PlaySpell(_spellId, _transition);
    }

    /// <summary>
    /// 清除全部技能冷却
    /// </summary>
    public void ClearAllSpellCD()
    {
        foreach (HKSpellDataL spell in installedWithIdSpells.Values)
        {
            spell.cdRts = 0;
        }
    }

    protected override void OnSpellPlayed(HKSpellDataL _spell)
    {
        List<float> times;
        if (!spellPlayDic.TryGetValue(_spell.Data.id, out times))
        {
            times = new List<float>();
            spellPlayDic.Add(_spell.Data.id, times);
        }
        times.Add(Time.time);
        // Only the hero that HKSpriteManager holds as Hero reports its casts to the server.
        if (this == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            ReportSpellPlay(_spell);
        }
    }

    /// <summary>
    /// 技能出手上送（100902）：技能、它自动找到的目标、出手后的朝向；带着佣兵时再确认释放（100905），
    /// 服务器据此塞给佣兵的技能。Target codes from attackPlaySkill's summary (2 hero/player,
    /// 3 monster, 4 mercenary); no target is sent as type 0, id -1 (guessed).
    /// </summary>
    private void ReportSpellPlay(HKSpellDataL _spell)
    {
        HKSpriteL target = _spell.AutoFindTarget();
        sbyte targetType = 0;
        int targetId = -1;
        if (null != target)
        {
            targetType = (sbyte)(target is HKSpriteMonsterL ? 3 : target is HKMercenL ? 4 : 2);
            // TryParse writes 0 into targetId when LocalId is not a number, so such a target is
            // sent with id 0.
            int.TryParse(target.LocalId, out targetId);
        }
        HKRequestManager.getInstance().attackPlaySkill(_spell.Data.id, targetType, targetId, HKTransform.eulerAngles.y);
        // The confirm message goes out whenever mercenLs has any entry at all.
        if (mercenLs.Count > 0)
        {
            HKRequestManager.getInstance().attackConfirmPlaySkill(_spell.Data.id);
        }
    }

    /// <summary>
    /// 记录里同一技能两次释放的最短间隔：{技能id, 间隔毫秒}；没有释放过两次的技能时返回null
    /// </summary>
    public int[] GetMinSpellByDic()
    {
        int[] result = null;
        foreach (KeyValuePair<int, List<float>> kv in spellPlayDic)
        {
            for (int i = 1; i < kv.Value.Count; i++)
            {
                // Intervals are taken between consecutive casts of the same skill: casts at 1.00 s
                // and 1.25 s give 250, and a skill cast only once adds nothing.
                int interval = (int)((kv.Value[i] - kv.Value[i - 1]) * 1000);
                // Only a strictly smaller interval replaces the result, so on a tie the pair found
                // first is kept.
                if (null == result || interval < result[1])
                {
                    result = new int[] { kv.Key, interval };
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 清空技能释放记录
    /// </summary>
    public void ResetSpellPlayDic()
    {
        spellPlayDic.Clear();
    }

    /// <summary>
    /// 技能的冷却减少了多少毫秒（表里的冷却减去运行时的冷却）；没装载该技能时为0
    /// </summary>
    public float GetReduceCDBySkillId(int _spellId)
    {
        HKSpellDataL spell = GetSpellDataById(_spellId);
        if (null == spell || null == spell.Data)
        {
            return 0;
        }
        // With cool_time 5 and RunTimeCD 4.2 the result is 0.8 × 1000 = 800; a RunTimeCD above
        // cool_time is clamped to 0.
        return Mathf.Max(0, spell.Data.cool_time - spell.RunTimeCD) * 1000;
    }

    private void UpdateSpellCD()
    {
        foreach (HKSpellDataL spell in installedWithIdSpells.Values)
        {
            if (spell.cdRts > 0)
            {
                // Clamped so that cdRts stops at exactly zero and never goes negative.
                spell.cdRts = Mathf.Max(0, spell.cdRts - Time.deltaTime);
            }
        }
        // Each key's button on the fight HUD (getSkillCd) shows the key's cooldown, as
        // HKUIShilianSkillAttack.OnCD_Update does its own: the rings' fill and the seconds left. A key
        // can cast as soon as one of its skills is ready, so its cooldown is the least of theirs.
        foreach (KeyValuePair<HKSpellDefine.SpellShortKey, List<HKSpellDataL>> key in spellShortKeys)
        {
            HKUISkillAttack button = HKUISkillControlWindow.getSkillCd(key.Key);
            // Keys without a HUD button, or whose button has fewer than two rings, are skipped.
            if (null == button || null == button.cdGameobj || button.cdGameobj.Length < 2)
            {
                continue;
            }
            HKSpellDataL next = null;
            foreach (HKSpellDataL spell in key.Value)
            {
                if (null == next || spell.cdRts < next.cdRts)
                {
                    next = spell;
                }
            }
            // The fill is the share of the cooldown still left: cdRts 3 out of a RunTimeCD of 10
            // gives 0.3, and the label shows 3.
            float val = next.cdRts > 0 ? next.cdRts / next.RunTimeCD : 0;
            if (val > 0)
            {
                // Convert.ToInt32 rounds to the nearest whole second, with ties going to the even
                // number, so 2.5 shows as 2.
                button.CdNumUiLabel.text = Convert.ToInt32(next.cdRts).ToString();
            }
            button.cdGameobj[0].fillAmount = val;
            button.cdGameobj[1].fillAmount = val;
        }
    }
    #endregion

    #region 寻路与AI
    /// <summary>
    /// 寻路到目标点，到_stopDistance以内停下
    /// </summary>
    public void NavToTargetPosition(Vector3 _target, float _stopDistance)
    {
        navTarget = _target;
        navStopDistance = _stopDistance;
        m_navToTarget = true;
        Run();
    }

    public void StopNavTarget()
    {
        if (!m_navToTarget)
        {
            return;
        }
        m_navToTarget = false;
        Idle();
    }

    private void UpdateNav()
    {
        Vector3 dir = navTarget - HKTransform.position;
        // The height is dropped, so the hero moves and turns only on the horizontal plane and
        // arrival ignores any height difference.
        dir.y = 0;
        float distance = dir.magnitude;
        // Arrival and death both end navigation through StopNavTarget, which also switches the
        // hero to Idle.
        if (distance <= navStopDistance || IsDead())
        {
            StopNavTarget();
            return;
        }
        if (IsDisableAction(HKSpriteDefine.HKDisableAction.Run))
        {
            // While running is blocked the hero waits without ending navigation, and moves on once
            // the block lifts.
            return;
        }
        // The step is capped by the distance left, so the hero can't pass the target; with
        // move_speed 5 and 0.02 s per frame it moves 0.1 per frame. Without data the speed is 0,
        // so the hero only turns.
        float step = Mathf.Min(distance, (null != data ? data.move_speed : 0) * Time.deltaTime);
        HKTransform.rotation = Quaternion.LookRotation(dir);
        HKTransform.position += dir / distance * step;
    }

    /// <summary>
    /// 转向摇杆角度
    /// </summary>
    public void Rotate(float _angleY, bool _immediately)
    {
        if (IsDisableAction(HKSpriteDefine.HKDisableAction.ROTATE))
        {
            return;
        }
        HKTransform.rotation = Quaternion.Euler(0, _angleY, 0);
    }

    /// <summary>
    /// 去掉AI
    /// </summary>
    public void ClearAi()
    {
        if (null != Behavior)
        {
            // The behavior is disabled and emptied before the reference is dropped, so the old
            // tree stops even if something else still holds it.
            Behavior.Enable = false;
            Behavior.RemoveAllSubNodes();
        }
        Behavior = null;
    }

    /// <summary>
    /// 副本中开始自动战斗
    /// </summary>
    public void ToAutoFightInInstance()
    {
        if (null == Behavior)
        {
            // A new behavior is built only on the first call or after ClearAi; otherwise the
            // existing one is enabled and entered again.
            Behavior = new HKAi_Behavior(this);
        }
        Behavior.Enable = true;
        Behavior.Enter();
    }
    #endregion
}
