/*
 * Keeps the lasting buffs on one sprite and decides whether a new buff is refused, merged with a
 * kept one, or started fresh. AddBuff looks up the table data, checks the sprite's block state,
 * the level of any kept buff of the same type and the priority of any kept buff in the same group,
 * then lets OverlayExecute settle a kept buff with the same id or creates a new one, runs it, and
 * keeps it when its time type is 3. SpriteBuffUpdate, given the current time, ends expired buffs
 * and ticks interval ones. Removals go through the shared removeBuffs queue after each loop,
 * because a List cannot change while foreach walks it.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoneInfo
{
    public int partIndex;
    public int stoneId;
}

public class HKSpriteBuff
{
    public delegate void AddBuffEvent(HKBuffL _buffL);

    private HKSpriteL spriteL;
    /// <summary>
    /// Holds only buffs that AddBuff saw with time type 3; every lookup, check and tick here walks
    /// this list in order.
    /// </summary>
    public List<HKBuffL> buffContinueList = new List<HKBuffL>();
    /// <summary>
    /// Each AddBuff call that gets past the data checks appends a pair of buff id and caster id,
    /// with -1 when there is no caster.
    /// </summary>
    public List<int[]> buffRecord = new List<int[]>();
    /// <summary>
    /// Scratch queue shared by RemoveBuff and SpriteBuffUpdate; both empty it before returning.
    /// </summary>
    private List<HKBuffL> removeBuffs = new List<HKBuffL>(2);
    private int hurtNum;

    public HKSpriteBuff(HKSpriteL _spriteL)
    {
        spriteL = _spriteL;
    }

    /// <summary>
    /// Null params give damage 0 and no caster; otherwise the params' damage and source are passed
    /// on.
    /// </summary>
    public HKBuffL AddAttackBuff(int _buffId, int _buffLevel, HKAttackParams _attackParams, AddBuffEvent _buffEvent = null)
    {
        if (_attackParams != null && _attackParams.dam.damNum != 0)
        {
            return AddBuff(_buffId, _buffLevel, _attackParams.dam.damNum, _attackParams.source, _buffEvent);
        }
        return AddBuff(_buffId, _buffLevel, 0, _attackParams != null ? _attackParams.source : null, _buffEvent);
    }

    public HKBuffL AddBuff(int _buffId, int _buffLevel, long hurtNum = 0, HKSpriteL _caster = null, AddBuffEvent _buffEvent = null)
    {
        // The data is looked up by id and level together, so a level missing from the table
        // refuses the buff.
        var t_data = HKBuffDataManager.GetInstance().GetBuffDataById(_buffId, _buffLevel);
        if (t_data == null)
        {
            HKDebug.Log("Buff数据为空，无法添加", "g", "HKDEBUG");
            return null;
        }

        if (spriteL.IsDisableAction(HKSpriteDefine.HKDisableAction.BUFF))
        {
            HKDebug.Log("当前状态禁止添加减益BUFF", "g", "HKDEBUG");

            if (t_data.isFriend == 1)
            {
                return null;
            }
        }

        HKBuffL haveTheSameGroupBuff = CheckSameGroup(t_data.buffgroupid);

        // Only the first kept buff of this type is compared: with a kept level 3, a new level 2 is
        // refused, while level 3 or above passes.
        HKBuffL t_replaceBuff = CheckReplaceBuffType(t_data.type);
        if (t_replaceBuff != null)
        {
            if (t_replaceBuff.data.buff_level > _buffLevel)
            {
                return null;
            }
        }

        // A lower priority than the first kept buff in the same group refuses the buff; an equal
        // priority passes.
        if (haveTheSameGroupBuff != null)
        {
            if (t_data.priority < haveTheSameGroupBuff.data.priority)
            {
                return null;
            }
        }

        // A kept buff with the same id is replaced, extended, joined or kept alone by its overlay type.
        HKBuffL t_alreadyBuff = CheckReplace(_buffId);
        // OverlayExecute can return null (overlay type 0, or type 1 without a higher level), and
        // the record and event below still run then.
        HKBuffL t_buff = t_alreadyBuff != null ? OverlayExecute(t_alreadyBuff, t_data) : HKBuffDataManager.CreateBuff(t_data);

        int casterId = -1;
        if (null != _caster)
        {
            casterId = _caster.Data.id;
        }

        // The record is written before the null check, so refused overlays are still recorded.
        buffRecord.Add(new int[] { _buffId, casterId });

        if (_buffEvent != null)
        {
            _buffEvent(t_buff);
        }

        if (t_buff != null)
        {
            // Execute starts the buff's time afresh; the time an overlay carried over is added back.
            float t_carriedTime = t_buff.liveTime;
            t_buff.dam = hurtNum;
            t_buff.Execute(spriteL, _caster);
            t_buff.liveTime += t_carriedTime;

            // Only time type 3 buffs are kept and ticked; other types act once in Execute.
            if (t_data.time_type == 3)
            {
                buffContinueList.Add(t_buff);
            }
        }

        return t_buff;
    }

    public bool IsDisableAction(HKSpriteDefine.HKDisableAction action)
    {
        for (int i = 0; i < buffContinueList.Count; i++)
        {
            HKBuffL buff = buffContinueList[i];

            if (buff.isDisableAction(action))
            {
                return true;
            }
        }

        if (spriteL.spriteServerBackBuff.IsDisableAction(action))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the buff to run, or null when the new one is dropped. Type 1 replaces the kept buff
    /// only when the new level is higher; type 2 always replaces it and adds the kept buff's
    /// remaining time at Time.time to the new buff's liveTime, which AddBuff carries over across
    /// Execute; type 3 runs a second copy next to the kept one.
    /// </summary>
    private HKBuffL OverlayExecute(HKBuffL _alreadyBuff, table_buff newbuff)
    {
        if (_alreadyBuff.data.time_type != 3)
        {
            HKDebug.Log("不是持续型buff， 不需要处理叠加", "g", "HKDEBUG");
            return null;
        }

        HKBuffL executeBuff = null;
        int overlayType = _alreadyBuff.data.overlayType;

        switch (overlayType)
        {
            case 0:
                break;

            case 1:
                if (newbuff.buff_level > _alreadyBuff.data.buff_level)
                {
                    // The kept buff is deleted from the sprite before it leaves the list, so its
                    // effect ends before the new one runs.
                    _alreadyBuff.Delete(spriteL);
                    buffContinueList.Remove(_alreadyBuff);

                    executeBuff = HKBuffDataManager.CreateBuff(newbuff);
                }

                break;

            case 2:
                _alreadyBuff.Delete(spriteL);
                buffContinueList.Remove(_alreadyBuff);

                executeBuff = HKBuffDataManager.CreateBuff(newbuff);
                executeBuff.liveTime += _alreadyBuff.getSurplusTime(Time.time);

                break;

            case 3:
                executeBuff = HKBuffDataManager.CreateBuff(newbuff);

                break;
        }

        return executeBuff;
    }

    /// <summary>
    /// Always adds with damage 0 and drops the returned buff.
    /// </summary>
    public void AddBuffByData(table_buff _buffData, HKSpriteL _caster = null, AddBuffEvent _buffEvent = null)
    {
        AddBuff(_buffData.id, _buffData.buff_level, 0, _caster, _buffEvent);
    }

    /// <summary>
    /// Removes every kept buff with this id, which can be several after overlay type 3.
    /// </summary>
    public void RemoveBuff(int _buffId)
    {
        HKBuffL t_buffL = null;
        foreach (HKBuffL i in buffContinueList)
        {
            if (i != null)
            {
                if (i.data.id == _buffId)
                {
                    // Matches are queued first, because removing from the list inside this foreach
                    // would throw.
                    removeBuffs.Add(i);
                }
            }
        }

        foreach (HKBuffL i in removeBuffs)
        {
            t_buffL = i;
            t_buffL.Delete(spriteL);
            buffContinueList.Remove(t_buffL);
        }

        removeBuffs.Clear();
    }

    /// <summary>
    /// Each buff is deleted from the sprite first, then the list is emptied in one step.
    /// </summary>
    public void RemoveAllBuff()
    {
        HKBuffL t_buffL = null;
        if (null != buffContinueList)
        {
            foreach (HKBuffL i in buffContinueList)
            {
                t_buffL = i;
                if (t_buffL == null)
                {
                    continue;
                }
                t_buffL.Delete(spriteL);
            }
            buffContinueList.Clear();
        }
    }


    /// <summary>
    /// Each kept buff is either ended when its time is up, ticked when it has a non-zero interval
    /// that has passed, or left alone.
    /// </summary>
    public void SpriteBuffUpdate(float now)
    {
        HKBuffL t_buffL = null;
        if (null != buffContinueList && buffContinueList.Count > 0)
        {
            foreach (HKBuffL i in buffContinueList)
            {
                t_buffL = i;
                // Buffs with time type 2 are skipped, so they neither expire nor tick here.
                if (null != t_buffL && null != t_buffL.data && t_buffL.data.time_type != 2)
                {
                    //进度buff在结束的时候要调用， 在外面特定地方把它删掉
                    if (t_buffL.isArriveTime(now))
                    {
                        t_buffL.Delete(spriteL);
                        // The expired buff is queued and taken out of the list only after the
                        // loop.
                        removeBuffs.Add(t_buffL);

                        continue;
                    }
                    else if (t_buffL.data.interval_time == 0 || !t_buffL.isPastInterval(now))
                    {
                        continue;
                    }
                    else
                    {
                        t_buffL.BuffUpdate(now);
                    }
                }
                // When a tick or delete leaves the list empty, the loop stops and the queue is
                // dropped, since no entries are left to remove.
                if (buffContinueList.Count == 0)
                {
                    removeBuffs.Clear();
                    break;
                }
            }

            foreach (HKBuffL i in removeBuffs)
            {
                buffContinueList.Remove(i);
            }
            removeBuffs.Clear();
        }
    }

    /// <summary>
    /// Unlike the other scans, this one does not skip null entries.
    /// </summary>
    private HKBuffL CheckReplaceBuffType(int _buffType)
    {
        foreach (HKBuffL i in buffContinueList)
        {
            if (i.data.type == _buffType)
            {
                return i;
            }
        }
        return null;
    }

    private HKBuffL CheckSameGroup(int _buffGroupId)
    {
        foreach (HKBuffL i in buffContinueList)
        {
            if (i == null)
            {
                continue;
            }

            if (i.data.buffgroupid == _buffGroupId)
            {
                return i;
            }
        }
        return null;
    }

    private HKBuffL CheckReplace(int _buffId)
    {
        foreach (HKBuffL i in buffContinueList)
        {
            if (i == null)
            {
                continue;
            }

            if (i.data.id == _buffId)
            {
                return i;
            }
        }
        return null;
    }

    /// <summary>
    /// Same result as GetBuff: the first kept buff with this id.
    /// </summary>
    public HKBuffL getHKBuffL(int _buffId)
    {
        return CheckReplace(_buffId);
    }

    public HKBuffL GetBuff(int _buffId)
    {
        for (int i = 0; i < buffContinueList.Count; i++)
        {
            HKBuffL t_buff = buffContinueList[i];
            if (t_buff == null)
            {
                continue;
            }

            if (t_buff.data.id == _buffId)
            {
                return t_buff;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first kept buff of this type, or null when none is kept.
    /// </summary>
    public HKBuffL GetBuffByType(int _buffType)
    {
        for (int i = 0; i < buffContinueList.Count; i++)
        {
            var t_buff = buffContinueList[i];
            if (t_buff == null)
            {
                continue;
            }

            if (t_buff.data.type == _buffType)
            {
                return t_buff;
            }
        }

        return null;
    }

}
