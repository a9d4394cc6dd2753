/// <summary>
/// 提示类型: the kind of a floating message, passed as the int of HKMsgTipsTools.sendRoleMsg,
/// where 0 is a plain message. The number is a guess.
/// </summary>
public static class MsgTipsType
{
    public const int TYPE_YES = 1;
}
