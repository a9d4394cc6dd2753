using GameCoreLib;

/// <summary>
/// 精魄窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.JingPoSystemWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIJingPoSystemWindow : HKUIWindowBase
{
}
