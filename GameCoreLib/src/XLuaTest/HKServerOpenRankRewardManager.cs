/*
 * Groups the server-open rank reward table rows by their activity_rank_id after the base loader
 * has filled rawDatas, then answers lookups from that grouping. LoadTableData must run before
 * either getter, because both read only OpenRankRewardDic.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLuaTest
{
    [DataManager("server_open_rank_reward")]
    [Hotfix]
    public class HKServerOpenRankRewardManager : DataBaseManager<HKServerOpenRankRewardManager, table_server_open_rank_reward>
    {
        /// <summary>
        /// 开服活动数据字基,key活动类型,value改活动类型下的数据
        /// </summary>
        public Dictionary<int, List<table_server_open_rank_reward>> OpenRankRewardDic = new Dictionary<int, List<table_server_open_rank_reward>>();

        #region 重写父类方法
        /// <summary>
        /// 加载数据表
        /// </summary>
        /// <param name="_tableName"></param>
        /// <param name="_typeFullName"></param>
        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);
            // Rows keep their rawDatas order inside each group, and a list is created and
            // registered the first time an activity_rank_id appears. For example, rows with
            // activity ids 3, 3 and 5 give two keys: 3 with two rows and 5 with one.
            for (int i = 0; i < rawDatas.Count; i++)
            {
                table_server_open_rank_reward _rewardRank = rawDatas[i];
                List<table_server_open_rank_reward> _tables_list = null;
                if (!OpenRankRewardDic.TryGetValue(_rewardRank.activity_rank_id, out _tables_list))
                {
                    _tables_list = new List<table_server_open_rank_reward>();
                    OpenRankRewardDic.Add(_rewardRank.activity_rank_id, _tables_list);
                }
                _tables_list.Add(_rewardRank);
            }
        }
        #endregion

        /// <summary>
        /// 通过表中的id字段获取数据信息 
        /// </summary>
        /// <param name="_rankRewardId">所属活动类型</param>
        /// <returns></returns>
        public List<table_server_open_rank_reward> GetOpenRankRewardByType(int _rankRewardId)
        {
            List<table_server_open_rank_reward> _rankReward = null;
            // Returns null, not an empty list, when no row had this activity_rank_id.
            if (OpenRankRewardDic.TryGetValue(_rankRewardId, out _rankReward))
            {
            }
            return _rankReward;
        }


        /// <summary>
        /// 通过表中的自增id字段获取数据信息  
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public table_server_open_rank_reward GetOpenRankRewardById(int _id)
        {
            // The dictionary is keyed by activity_rank_id, not id, so every group is scanned in
            // turn. The first row whose id matches is returned, and null when none does.
            foreach (var _openRankRewards in OpenRankRewardDic.Values)
            {
                for (int i = 0; i < _openRankRewards.Count; i++)
                {
                    table_server_open_rank_reward _table_RankReward = _openRankRewards[i];
                    if (_table_RankReward.id == _id)
                    {
                        return _table_RankReward;
                    }
                }
            }
            return null;
        }

    }
}
