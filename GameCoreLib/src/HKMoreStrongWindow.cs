using GameCoreLib;

/// <summary>
/// 我要变强窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MoreStrong, LayerType = WindowLayerType.PrimaryWindow)]
public class HKMoreStrongWindow : HKUIWindowBase
{
}
