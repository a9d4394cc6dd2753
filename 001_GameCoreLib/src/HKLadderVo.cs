/// <summary>
/// 天梯对手列表里的一名对手
/// </summary>
public class HKLadderVo
{
    public int ranking;
    /// <summary>
    /// 是机器人
    /// </summary>
    public bool robot;
    public HKPlayerAvatarVo playerInfo;
}
