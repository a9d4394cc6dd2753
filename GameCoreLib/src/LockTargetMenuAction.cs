/// <summary>
/// 锁定目标菜单上的操作
/// </summary>
public enum LockTargetMenuAction
{
    /// <summary>
    /// Implicit values 0 to 5 follow declaration order, so inserting a member renumbers the later
    /// ones.
    /// </summary>
    LookTarget,
    MakingFriend,
    SendMsg,
    GuildInvite,
    Forbidden,
    DeleteContact,
}
