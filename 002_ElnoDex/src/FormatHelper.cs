public static class FormatHelper
{
    public static string Formatted(this string formatter, params object[] values)
    {
        return string.Format(formatter, values);
    }
    public static int TryToInt(this System.Enum _value)
    {
        return _value.GetHashCode();

    }

    public static string ToInt(this float _value)
    {
        return _value.ToString("F0");
    }

    public static float ToFolot(this string _value)
    {
        int num = 0;
        // Text containing a decimal point, or beyond int range, fails to parse and yields 0.
        int.TryParse(_value, out num);
        return num;
    }
}
