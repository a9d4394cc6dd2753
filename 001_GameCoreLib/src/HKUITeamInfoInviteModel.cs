/// <summary>
/// 队伍界面邀请列表里的一名玩家；没有文件读它的字段
/// </summary>
public class HKUITeamInfoInviteModel
{
}
