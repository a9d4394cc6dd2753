using GameCoreLib;

/// <summary>
/// 悬赏任务窗体, attached inside the task list window.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.Task_XuanShang, LayerType = WindowLayerType.PrimaryWindow)]
public class HKTaskXuanShangWindow : HKUIWindowBase
{
}
