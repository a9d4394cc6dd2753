/// <summary>
/// 一条组队邀请
/// </summary>
public class HKTeamInviteVo : HKContactVo
{
}
