/// <summary>
/// 队伍界面邀请列表里的一名玩家
/// </summary>
public class HKUITeamInfoInviteModel
{
    /// <summary>
    /// The player's id (the one the invite is sent to).
    /// </summary>
    public int id;
}
