/// <summary>
/// Holds one static activity id value for shared use.
/// </summary>
public class HKCommonMaterialInstanceDefine
{
    public static int riftSingleActivityId = 2001;
}
