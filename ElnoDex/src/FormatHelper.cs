/// <summary>
/// String and number conversion helpers, written as extension methods on strings, enums and floats.
/// </summary>
public static class FormatHelper
{
    public static string Formatted(this string formatter, params object[] values)
    {
        return string.Format(formatter, values);
    }
    public static int TryToInt(this System.Enum _value)
    {
        // For an int-backed enum, the hash code is its numeric value.
        return _value.GetHashCode();

    }

    public static string ToInt(this float _value)
    {
        // "F0" rounds to a whole number, so 2.6f gives "3".
        return _value.ToString("F0");
    }

    public static float ToFolot(this string _value)
    {
        float num = 0;
        // Text that fails to parse yields 0.
        float.TryParse(_value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out num);
        return num;
    }
}
