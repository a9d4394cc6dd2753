/// <summary>
/// 机关日志的颜色名（HKDebug.Log(message, color, tag)）
/// </summary>
public static class ColorType
{
    public const string GREEN = "green";
    public const string RED = "red";
}
