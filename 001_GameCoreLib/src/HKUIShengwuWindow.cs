using GameCoreLib;

/// <summary>
/// 圣物窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.HolyWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIShengwuWindow : HKUIWindowBase
{
}
