using GameCoreLib;

/// <summary>
/// 强化石窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.StrengthenStoneWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class StrengthenStoneWindow : HKUIWindowBase
{
}
