/// <summary>
/// 一条公会邀请
/// </summary>
public class HKGuildInviteVo : HKContactVo
{
}
