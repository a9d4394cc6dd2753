using GameCoreLib;

/// <summary>
/// 锻造窗体: its tabs (star-up, refine, inlay) are chosen through SelectTabByIndex.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ForgeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKForgeWindow : HKUIWindowBase
{
}
