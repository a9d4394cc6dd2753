/// <summary>
/// 广播类型: the kind of a floating message, passed as the int of HKMsgTipsTools.sendRoleMsg,
/// where 0 is a plain message. The warning's number is a guess.
/// </summary>
public static class HKBroadcastType
{
    public const int BROADCAST_WARNING = 1;
}
