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

    /// <summary>
    /// The string followed by each of the parts, e.g. "[c7e8ef]".AppendCore("Chamber", "[-]") gives
    /// "[c7e8ef]Chamber[-]".
    /// </summary>
    public static string AppendCore(this string _str, params string[] _parts)
    {
        return _str + string.Concat(_parts);
    }
}
