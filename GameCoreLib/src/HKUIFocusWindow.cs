/// <summary>
/// 镜头聚焦时的标题；HKPlotDialogWindow.SetFoCus按类型显示标题。
/// Only the title kind is named by the code; nothing opens this window.
/// </summary>
public class HKUIFocusWindow : HKUIWindowBase
{
    public enum TitleType
    {
        Boss,
    }
}
