/// <summary>
/// 字符串工具
/// </summary>
public static class StringEx
{
    /// <summary>
    /// 同string.Format
    /// </summary>
    public static string Format(string _format, object[] _args)
    {
        return string.Format(_format, _args);
    }
}
