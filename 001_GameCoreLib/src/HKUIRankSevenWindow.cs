using GameCoreLib;

/// <summary>
/// 七日排行窗体
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RankSevenWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIRankSevenWindow : HKUIWindowBase
{
}
