/*
 * One leaderboard row for the 1v1 arena. It holds the current and previous rank, name, class
 * state, level, points and win/draw/loss counts. It sorts by RankingIndex alone.
 */
using System;
using UnityEngine;
using XLua;

namespace HKJingJiChang1V1Define
{
    public class RankingData : IComparable
    {
        public int RankingIndex;
        public int LastRankingIndex;

        public string RoleName;

        public HKSpriteDefine.HKPlayerState occ;

        public int Level;

        public int CompetitivePoints;

        public int VictoryTimes;
        public int DrawTimes;
        public int LostTimes;

        /// <summary>
        /// Orders rows by ascending RankingIndex. For example, a row with index 3 compared to one
        /// with 5 returns -1, so it sorts first; equal indices return 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            var rankingData = obj as RankingData;
            if (this.RankingIndex == rankingData.RankingIndex)
            {
                return 0;
            }

            if (this.RankingIndex > rankingData.RankingIndex)
            {
                return 1;
            }

            return -1;
        }
    }
}
