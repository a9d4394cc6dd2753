/*
 * Row of the dungeon_scores_reward table with an inclusive rank band. rewardItemDic is marked
 * NonSerialized, starts empty, and is filled from reward_goods by
 * HKDungeonScoresRewardManager.AnalysisRewardItems.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameHotfix.Framework.HKScript
{
    [Serializable]
    public class table_dungeon_scores_reward : HKDataModelInterface
    {
        public int id;
        public int rank_min;
        public int rank_max;
        public int reward_gold;
        public int reward_diamond;
        public string reward_goods;
        [NonSerialized] private Dictionary<int, int> _rewardItemDic = new Dictionary<int, int>();

        public Dictionary<int, int> rewardItemDic => _rewardItemDic;

        public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
            return false;
        }
    }
}
