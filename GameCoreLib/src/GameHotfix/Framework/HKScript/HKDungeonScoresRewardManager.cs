/*
 * Loads dungeon_scores_reward rows into scoresRewards by id. While loading, it parses each row's
 * reward_goods text into that row's rewardItemDic. Lookups then fetch a row by id, or find the
 * first row whose inclusive rank_min..rank_max range covers a given rank.
 */
using System;
using System.Collections.Generic;

namespace GameHotfix.Framework.HKScript
{
    [DataManager("dungeon_scores_reward")]
    public class HKDungeonScoresRewardManager : DataBaseManager<HKDungeonScoresRewardManager, table_dungeon_scores_reward>
    {
        public readonly Dictionary<int, table_dungeon_scores_reward> scoresRewards =
            new Dictionary<int, table_dungeon_scores_reward>();

        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);

            for (var i = 0; i < rawDatas.Count; i++)
            {
                var rewardModel = rawDatas[i];

                scoresRewards.Add(rewardModel.id, rewardModel);

                AnalysisRewardItems(rewardModel);
            }
        }

        public void AnalysisRewardItems(table_dungeon_scores_reward _rewardModel)
        {
            var itemString = _rewardModel.reward_goods;
            if (string.IsNullOrEmpty(itemString))
                return;
            // The format is "itemId,count" pairs separated by ';', so "101,5;102,1" fills {101: 5,
            // 102: 1}. Pieces without exactly two parts are skipped. Non-numeric parts make
            // int.Parse throw, and a repeated item id in one row makes Add throw.
            var items = itemString.Split(';');

            foreach (var tableItem in items)
            {
                var itemArr = tableItem.Split(',');

                if (itemArr.Length == 2)
                {
                    var itemId = int.Parse(itemArr[0]);
                    var count = int.Parse(itemArr[1]);
                    _rewardModel.rewardItemDic.Add(itemId, count);
                }
            }
        }


        /// <summary>
        /// 根据奖励ID获得表里对应积分奖励的信息
        /// </summary>
        public table_dungeon_scores_reward GetDungeonScoresRewardModel(int _id)
        {
            table_dungeon_scores_reward _model = null;
            // When the id is absent, TryGetValue leaves _model null, so the method returns null.
            if (scoresRewards.TryGetValue(_id, out _model))
            {
            }

            return _model;
        }

        public table_dungeon_scores_reward GetScoresRewardModelByRankId(int _rankId)
        {
            foreach (var _model in scoresRewards.Values)
            {
                // Both bounds are inclusive: a row with rank_min 1 and rank_max 3 matches ranks 1,
                // 2 and 3.
                if (_model.rank_min <= _rankId && _model.rank_max >= _rankId)
                {
                    return _model;
                }
            }

            return null;
        }
    }
}
