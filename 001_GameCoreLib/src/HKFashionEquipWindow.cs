using GameCoreLib;

/// <summary>
/// 时装窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.FashionEquipWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKFashionEquipWindow : HKUIWindowBase
{
}
