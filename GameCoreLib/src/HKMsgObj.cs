/// <summary>
/// One floating message over the role (HKMsgTipsWindow): an item gained (itemId, itemCount) or a
/// plain text (msg, when itemId is 0), or a property that rose (p_key, p_value).
/// </summary>
public class HKMsgObj
{
    public string msg;
    public int itemId;
    public int itemCount;
    /// <summary>
    /// The property's key, as HKSpritePropertyDefine.GetPropertyType takes it.
    /// </summary>
    public int p_key;
    public int p_value;
}
