using UnityEngine;
using XLua;

/// <summary>
/// One player's row in a battle record. job selects the head icon, and rankNum feeds the rank
/// badge.
/// </summary>
[Hotfix]
public class HKUIHuntKillFightLogItemModel
{

    /// <summary>
    /// 玩家Id
    /// </summary>
    public int id;
    /// <summary>
    /// 玩家职业Id
    /// </summary>
    public int job;
    /// <summary>
    /// 玩家本次排行
    /// </summary>
    public int rankNum;
    /// <summary>
    /// 玩家名字
    /// </summary>
    public string playerName;
    /// <summary>
    /// 击杀数
    /// </summary>
    public int killNum;
    /// <summary>
    /// 巅峰值
    /// </summary>
    public int peakNum;
    /// <summary>
    /// 绝位数
    /// </summary>
    public int jueweiNum;
    /// <summary>
    /// 巅峰币数
    /// </summary>
    public int peakCoinNum;

}
