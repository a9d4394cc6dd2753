using GameCoreLib;

/// <summary>
/// 点金术窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.VaultWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIVaultWindow : HKUIWindowBase
{
}
