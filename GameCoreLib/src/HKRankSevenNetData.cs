/*
 * Keeps a client-side cache of ranking activities and their reward claim states, filled by
 * UpdateData and UpdateRankReward and read by the remaining query methods. m_rankDataDic maps a
 * rank id to its remaining time, and a time of -1 removes the entry instead of storing it.
 * m_rankRewardDic maps a reward id to 0, 1 or -1. The queries resolve ids against the open-rank,
 * rank-reward and module-open tables to answer whether anything is claimable and which icon to
 * show. ClearData empties both caches together.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLuaTest;

/// <summary>
///  活动排行数据缓存类
/// </summary>
public partial class HKRankSevenNetData : HKSingletonMonoBehaviour<HKRankSevenNetData>
{
    /// <summary>
    ///  活动排行列表数据缓存  Key:排行id    value：活动剩余时间
    /// </summary>
    public Dictionary<int, int> m_rankDataDic = new Dictionary<int, int>();

    /// <summary>
    /// 可领取的排名奖励数据缓存 Key：奖励id  Value： 0：可领取  1：已领取  -1 ：当前官员不够领取此活动排名
    /// </summary>
    public Dictionary<int, int> m_rankRewardDic = new Dictionary<int, int>();

    /// <summary>
    /// 更新排名活动列表数据
    /// </summary>
    /// <param name="_rankId">排行id   （XXX_rank数据表中id)</param>
    /// <param name="_surplusTime">-1 代表活动已结束需要移除数据</param>
    public void UpdateData(int _rankId, int _surplusTime)
    {
        // A time of -1 only deletes the entry, so a finished activity stops appearing in
        // GetRankSevenIcon and in the key scans.
        if (_surplusTime == -1)
        {
            if (m_rankDataDic.ContainsKey(_rankId))
            {
                m_rankDataDic.Remove(_rankId);
            }
        }
        else
        {
            // Upsert: an existing id gets the new time and a new id is added, so calling twice
            // with the same id never throws.
            if (m_rankDataDic.ContainsKey(_rankId))
            {
                m_rankDataDic[_rankId] = _surplusTime;
            }
            else
            {
                m_rankDataDic.Add(_rankId, _surplusTime);
            }
        }
    }

    /// <summary>
    /// 更新排名奖励领取状态数据
    /// </summary>
    /// <param name="_rankId">排名奖励id</param>
    /// <param name="_state">0：可领取  1：已领取  -1 ：当前官员不够领取此活动排名</param>
    public void UpdateRankReward(int _rankId, int _state)
    {
        // Same upsert pattern as UpdateData, but every state is stored, including -1.
        if (m_rankRewardDic.ContainsKey(_rankId))
        {
            m_rankRewardDic[_rankId] = _state;
        }
        else
        {
            m_rankRewardDic.Add(_rankId, _state);
        }
    }

    /// <summary>
    /// 获取排名奖励的状态
    /// </summary>
    /// <param name="_id"></param>
    /// <returns>0 未领取  1 已领取  -1 不能领取</returns>
    public int GetRankRewardById(int _id)
    {
        // An id with no cached state reports -1, so an unknown reward reads the same as one that
        // cannot be claimed.
        var _state = -1;
        if (m_rankRewardDic.ContainsKey(_id))
        {
            _state = m_rankRewardDic[_id];
        }

        return _state;
    }

    /// <summary>
    /// 判断是否有可领取的
    /// </summary>
    /// <returns></returns>
    public bool CanGetReward()
    {
        // Walks a copied key array and returns on the first reward whose state is 0. It returns
        // false when the cache is empty.
        var _keys = m_rankRewardDic.Keys.ToArray();
        for (var i = 0; i < _keys.Length; i++)
        {
            if (m_rankRewardDic[_keys[i]] == 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool CanGetRewardByRankType(int _rankId)
    {
        // Like CanGetReward, but a claimable reward only counts if its reward-table row exists and
        // belongs to the given activity. Rewards without a row are skipped.
        var _keys = m_rankRewardDic.Keys.ToArray();
        for (var i = 0; i < _keys.Length; i++)
        {
            if (m_rankRewardDic[_keys[i]] == 0)
            {
                var _data =
                    HKServerOpenRankRewardManager.GetInstance().GetOpenRankRewardById(_keys[i]);
                if (_data != null && _data.activity_rank_id == _rankId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取冲榜活动的图标
    /// </summary>
    /// <returns></returns>
    public string GetRankSevenIcon()
    {
        // Every cached rank id is checked. The last row with a non-empty icon wins, but if any row
        // has an empty icon the module-open icon for Rank_Seven replaces it. Example: rows 3 (icon
        // set) and 5 (empty) return the module icon, or row 3's icon if no module data is found.
        var _iconRes = string.Empty;
        var _rankIds = m_rankDataDic.Keys.ToArray();
        var _iconFlag = false;
        for (var i = 0; i < _rankIds.Length; i++)
        {
            var _rankData = HKServerOpenRankManager.GetInstance().GetServeOpenRank(_rankIds[i]);
            if (_rankData != null)
            {
                if (!string.IsNullOrEmpty(_rankData.icon))
                {
                    _iconRes = _rankData.icon;
                }
                else
                {
                    _iconFlag = true;
                }
            }
        }

        if (_iconFlag)
        {
            var _moduleData =
                HKModuleOpenManager.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.Rank_Seven);
            if (_moduleData != null)
            {
                _iconRes = _moduleData.model_icon;
            }
        }

        return _iconRes;
    }

    public void ClearData()
    {
        m_rankRewardDic.Clear();
        m_rankDataDic.Clear();
    }
}
