using System.Collections.Generic;

/// <summary>
/// One line of the ruins reward log; id sets the display order.
/// </summary>
public class HKUIRuinsRewardModel
{
    public int id;
    /// <summary>
    /// 时间字符
    /// </summary>
    public string timeStr;
    /// <summary>
    /// 角色名
    /// </summary>
    public string playerName;
    /// <summary>
    /// 事件类型
    /// </summary>
    public byte type;
    /// <summary>
    /// 是否boss标记
    /// </summary>
    public bool isBoss;
    /// <summary>
    /// 物件名
    /// </summary>
    public string typeName;
    /// <summary>
    /// 金币数量
    /// </summary>
    public int goldNum;
    /// <summary>
    /// 奖励列表
    /// </summary>
    public Dictionary<int, int> rewards = new Dictionary<int, int>();
}
