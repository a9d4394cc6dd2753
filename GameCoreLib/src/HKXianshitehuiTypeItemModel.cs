/// <summary>
/// 限时特惠的一个礼包页签
/// </summary>
public class HKXianshitehuiTypeItemModel
{
    public int id;
    public table_xianshitehui_type TableXianshitehui;
    /// <summary>
    /// 页签显示红点
    /// </summary>
    public bool showRed;
}
