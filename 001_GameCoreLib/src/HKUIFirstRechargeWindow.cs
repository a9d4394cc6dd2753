using GameCoreLib;

/// <summary>
/// 首充窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FirstRechargeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIFirstRechargeWindow : HKUIWindowBase
{
}
