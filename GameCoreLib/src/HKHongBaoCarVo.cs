/// <summary>
/// 红包返利卡某一天的数据
/// </summary>
public class HKHongBaoCarVo
{
    /// <summary>
    /// 第几天(从1起)
    /// </summary>
    public int day;
    /// <summary>
    /// 这一天返利的钻石
    /// </summary>
    public long diamond;
}
