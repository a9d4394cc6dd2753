/// <summary>
/// 超级特权的一项特殊权益(图标、名字、说明)
/// </summary>
public class TequanSpecialItem
{
    /// <summary>
    /// The three strings stay null until they are set; nothing here fills them.
    /// </summary>
    public string specialIcon;
    public string specialName;
    public string specialTips;
}
