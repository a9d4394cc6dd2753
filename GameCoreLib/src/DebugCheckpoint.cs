/// <summary>
/// 调试用：记下最近的检查点（找点机器人开始工作时写入）
/// </summary>
public static class DebugCheckpoint
{
    public static string CheckTime;
}
