namespace GameCoreLib
{
    /// <summary>
    /// 提示的类型，作为HKMsgTipsTools.sendRoleMsg的类型
    /// </summary>
    public class HKMessageTipsType
    {
        // sendRoleMsg's default type.
        public const int Message = 0;
    }
}
