/*
 * Plain holder for a player's 1v1 arena standing: PvP level, daily points allowance, win/loss/draw
 * counts and current versus maximum points.
 */
using UnityEngine;
using XLua;

namespace HKJingJiChang1V1Define
{
    public class HKSingleFightData
    {
        public int CurrentPvPLv; //当前pvp积分等级
        public int CanGetPerDay; //每日可获得竞技值
        public int VictoryTimes; //胜利次数
        public int LostTimes; //失败次数
        public int CurrentPvpPoint; //当前pvp的竞技值
        public int MaxPvpPoint; //pvp当前等级对应的最大竞技值
        public int DrawnTimes; //平局次数
    }
}
