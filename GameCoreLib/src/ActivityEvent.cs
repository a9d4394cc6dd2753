/// <summary>
/// 活动id，转成int后查询活动是否开启
/// </summary>
public enum ActivityEvent
{
    // The id is a guess.
    GuildWar = 1,
}
