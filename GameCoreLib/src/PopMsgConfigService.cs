/// <summary>
/// 飘字提示的配置
/// </summary>
public class PopMsgConfigService
{
    /// <summary>
    /// 提示的显示方式，作为HKMsgTipsTools.sendRoleMsg的类型
    /// </summary>
    public class PopWinShowType
    {
        // sendRoleMsg's default type.
        public const int ROLE_MSG = 0;
    }
}
