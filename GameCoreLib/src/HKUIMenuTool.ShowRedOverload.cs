public partial class HKUIMenuTool
{
    /// <summary>
    /// Shows the menu item's red dot.
    /// </summary>
    public static void SetItemShowRed(HKUIMenuItem _item)
    {
        SetItemShowRed(_item, true);
    }
}
