using GameCoreLib;
using UnityEngine;

/// <summary>
/// Only one reached chest type is tracked, so the received flag applies to that type alone. Any
/// other type reads as neither red nor received.
/// </summary>
public class HKKuafuzhanBossRewardServerModel
{
    /// <summary>
    /// 当前已达到的宝箱类型。0：未达到
    /// </summary>
    public HKKuafuzhanDefine.BossRewardType receiveState;

    /// <summary>
    /// 当前奖励是否已领取（特指 奖励的类型与receiveState相等 的情况）
    /// </summary>
    public bool isReceived;

    /// <summary>
    /// 是否显示红点
    /// </summary>
    public bool IsShowRed()
    {
        return receiveState != HKKuafuzhanDefine.BossRewardType.None && !isReceived;
    }
    /// <summary>
    /// 指定类型的奖励，是否显示红点
    /// </summary>
    public bool IsShowRed(HKKuafuzhanDefine.BossRewardType _type)
    {
        return receiveState == _type && !isReceived;
    }
    /// <summary>
    /// 指定的奖励类型，是否已领取
    /// </summary>
    public bool IsReceived(HKKuafuzhanDefine.BossRewardType _type)
    {
        return receiveState == _type && isReceived;
    }
}
