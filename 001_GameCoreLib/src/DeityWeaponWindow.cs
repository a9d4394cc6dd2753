using GameCoreLib;

/// <summary>
/// 荣耀神兵窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DeityWeaponWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class DeityWeaponWindow : HKUIWindowBase
{
}
