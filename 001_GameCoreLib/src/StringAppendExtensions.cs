using System.Text;

/// <summary>
/// Joins strings onto a string ("[c7e8ef]".AppendCore("Chamber", "[-]") is "[c7e8ef]Chamber[-]").
/// </summary>
public static class StringAppendExtensions
{
    public static string AppendCore(this string _str, params string[] _parts)
    {
        StringBuilder builder = new StringBuilder(_str ?? string.Empty);
        if (_parts != null)
        {
            for (int i = 0; i < _parts.Length; i++)
            {
                builder.Append(_parts[i]);
            }
        }
        return builder.ToString();
    }
}
