/// <summary>
/// Kinds used by the QueRomit activity.
/// </summary>
public class QueRomitDefine
{
    /// <summary>
    /// The gamble chosen in the gambling window; None is no gamble.
    /// </summary>
    public enum QRGamblingType
    {
        None,
    }

    // Only named by the hot-fix delegate bridge; no code uses a member of them.
    public enum QRColorType
    {
    }

    public enum QRLogicTriggerType
    {
    }
}
