/*
 * Sends combat reports to the server: a batched summary of hits grouped by skill and target, a
 * single skill cast with its aim, a mercenary skill confirmation and a transformation state. The
 * batched report counts the entries it will write before writing them, using isTargetWritten for
 * targets, so each count byte matches the blocks that follow it. Hero reports carry a check code
 * from HKAttackMessageSendManager; non-hero reports use a different code and leave it out.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    #region ==============================攻击部分 === 主角

    // 延时上送所有战斗结果
    public void reqAttackHurtDelaySend(Dictionary<int, Dictionary<int, List<HKAttackParams>>> _attackParamsDic, bool _isHero = true)
    {
        // Payload: the code, the check code for heroes only, a skill count byte, then per skill
        // its int id and a target count byte, then per target a type byte, an int id and a hit
        // count byte. For example, skill 501 hitting one monster with LocalId "12" three times as
        // hero gives 100920, checkCode, 1, 501, 1, 2, 12, 3.
        HKMessageBean msg = null;
        if (_isHero)
        {
            msg = HKMessageBean.Instance(100920);
            msg.add(100920);
            msg.add(HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().checkCode);
        }
        else
        {
            msg = HKMessageBean.Instance(100921);
            msg.add(100921);
        }

        // The skill count is written before the loop and counts only the skill blocks written
        // below. Over 255 skills, it wraps.
        int _skillCount = 0;
        foreach (KeyValuePair<int, Dictionary<int, List<HKAttackParams>>> _kvpS in _attackParamsDic)
        {
            if (_kvpS.Value != null && _kvpS.Value.Count > 0)
            {
                _skillCount++;
            }
        }
        msg.add((byte)_skillCount);
        HKDebug.Log("write table_skill count = " + _attackParamsDic.Count);
        foreach (KeyValuePair<int, Dictionary<int, List<HKAttackParams>>> _kvp0 in _attackParamsDic)
        {
            if (_kvp0.Value == null || _kvp0.Value.Count <= 0)
            {
                continue;
            }

            HKDebug.Log("table_skill id = " + _kvp0.Key);
            msg.add(_kvp0.Key);
            // This target count excludes targets skipped below for a null param or an unparsed id.
            int _targetCount = 0;
            foreach (KeyValuePair<int, List<HKAttackParams>> _kvpT in _kvp0.Value)
            {
                if (isTargetWritten(_kvpT.Value))
                {
                    _targetCount++;
                }
            }
            msg.add((byte)_targetCount);
            HKDebug.Log("write table_skill id & target count = " + _kvp0.Key + "," + _kvp0.Value.Count);
            foreach (KeyValuePair<int, List<HKAttackParams>> _kvp1 in _kvp0.Value)
            {
                // Only the first entry sets the target. Each list must hold at least one entry,
                // and the list size becomes the hit count written below.
                HKAttackParams param = _kvp1.Value[0];
                if (param == null)
                {
                    continue;
                }

                // Target type is 2 for monsters, 3 for mercenaries and 1 for players. In hunt-kill
                // mode a player flagged as a robot gets 4. Any other target stays 1.
                int _targetType = 1;
                if (null != param.target as HKSpriteMonsterL)
                {
                    _targetType = 2;
                }
                else if (null != param.target as HKPlayerL)
                {
                    if (CommonTools.IsInHuntKill())
                    {
                        _targetType = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetIsRobot(param.target.Data.id) ? 4 : 1;
                    }
                    else
                    {
                        _targetType = 1;
                    }
                }
                else if (null != param.target as HKMercenL)
                {
                    _targetType = 3;
                }
                int _targetId = -1;
                int.TryParse(param.target.LocalId, out _targetId);
                if (_targetId == -1)
                {
                    continue;
                }

                msg.add((byte)_targetType);
                msg.add(_targetId);
                // The hit count is the list size narrowed to a byte, so lists of more than 255
                // entries are truncated.
                msg.add((byte)_kvp1.Value.Count);
                HKDebug.Log(string.Format("write sourceType:isHero?{0},targetType:{1},targetId:{2},释放技能次数:{3}", _isHero, _targetType, _targetId, _kvp1.Value.Count));
            }
        }

        send(msg);
    }

    // Mirrors the skip checks of the target loop in reqAttackHurtDelaySend.
    private static bool isTargetWritten(List<HKAttackParams> _list)
    {
        // Throws on an empty list just as the writing loop would. Any change to either set of
        // checks must be made in both places, or the target count will not match the written
        // blocks.
        HKAttackParams param = _list[0];
        if (param == null)
        {
            return false;
        }
        int _targetId = -1;
        int.TryParse(param.target.LocalId, out _targetId);
        return _targetId != -1;
    }

    /// <summary>
    /// 技能出手上送
    /// </summary>
    /// <param name="_spellId">技能ID</param>
    /// <param name="_targetType">攻i击对象类型 2主角 3怪物 4佣兵</param>
    /// <param name="_targetId">攻击对象id</param>
    public void attackPlaySkill(int _spellId, sbyte _targetType, int _targetId, float yAngle)
    {
        HKMessageBean msg = HKMessageBean.Instance(100902);
        msg.add(100902);
        msg.add(_spellId);
        // The layout is spell id, signed target type byte, target id, then the y angle as a float.
        msg.add(_targetType);
        msg.add(_targetId);
        msg.add(yAngle);

        HKDebug.Log("100902 = table_skill id " + _spellId);

        send(msg);
    }
    #endregion

    #region ==============================攻击部分 === 佣兵
    /// <summary>
    /// 佣兵确认释放技能
    /// 只发给服务器主角信息 服务器接收到之后会主动塞一份佣兵的数据给我的
    /// </summary>
    public void attackConfirmPlaySkill(int skillid)
    {
        HKMessageBean msg = HKMessageBean.Instance(100905);
        msg.add(100905);
        msg.add(skillid);

        HKDebug.Log("100905 = table_skill id = " + skillid);

        send(msg);
    }

    #endregion

    #region ===============变身验证
    public void tellServerBianShen(int state)
    {
        HKMessageBean msg = HKMessageBean.Instance(100906);
        msg.add(100906);
        // The state is written as a full int, not narrowed.
        msg.add(state);

        send(msg);
    }
    #endregion
}
