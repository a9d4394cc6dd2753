/// <summary>
/// Kinds of line in a description tip.
/// </summary>
public class HKDescTipDefine
{
    public enum DescTipType
    {
        title,
        desc,
    }
}
