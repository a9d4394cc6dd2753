/// <summary>
/// 英雄数据: a player's data as the role list gives it, with the flag of the role last logged in.
/// </summary>
public class HKHeroData : HKPlayerData
{
    /// <summary>
    /// 1 for the role that logged in last, else 0.
    /// </summary>
    public int isLastLogin;
}
