/// <summary>
/// 联系栏里的一条数据(聊天、邮件、邀请)的基类
/// </summary>
public class HKContactVo
{
    /// <summary>
    /// 所在频道
    /// </summary>
    public HKSocialDefine.ChatChannel channel;
}
