/// <summary>
/// HKDebug日志的标签（HKDebug.Log(message, color, tag)）
/// </summary>
public static class HKDebugTag
{
    public const string HKDEBUG = "HKDEBUG";
}
