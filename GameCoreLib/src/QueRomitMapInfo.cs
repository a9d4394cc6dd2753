using System.Collections.Generic;

/// <summary>
/// 雀罗秘境(QueRomit)当前地图的状态
/// </summary>
public class QueRomitMapInfo
{
    /// <summary>
    /// 当前房间等级
    /// </summary>
    public int CurrentRoomLevel;
    /// <summary>
    /// 当前所在的格子
    /// </summary>
    public int CurrentIndex;
    /// <summary>
    /// 本次掷出的点数
    /// </summary>
    public int CurrentNumber;
    /// <summary>
    /// 下一次的点数
    /// </summary>
    public int NextNumber;
    /// <summary>
    /// 下一次买骰子要的钻石
    /// </summary>
    public int NextDiamond;
    /// <summary>
    /// 剩余的骰子数
    /// </summary>
    public int RemainingNumber;
    /// <summary>
    /// 还能买骰子的次数
    /// </summary>
    public int RemainBuyNumber;
    public int Dice_666;
    /// <summary>
    /// 选中的赌注
    /// </summary>
    public QueRomitDefine.QRGamblingType GamblingType = QueRomitDefine.QRGamblingType.None;
    /// <summary>
    /// 地图上的格子，按序号
    /// </summary>
    public List<QueRomitTriggerNode> Nodes = new List<QueRomitTriggerNode>();
    /// <summary>
    /// 各房间(从1起)的奖励
    /// </summary>
    public Dictionary<int, HKQueRomitRewardItem> Rewards = new Dictionary<int, HKQueRomitRewardItem>();
}
