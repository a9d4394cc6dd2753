/// <summary>
/// HKDebug.Log的颜色名（HKDebug.Log(message, color, tag)）
/// </summary>
public static class HKDebugColor
{
    public const string g = "g";
}
