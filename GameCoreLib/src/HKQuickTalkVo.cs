/// <summary>
/// 一条快捷聊天语
/// </summary>
public class HKQuickTalkVo
{
    public string msg;
}
