/// <summary>
/// 翅膀符文镶嵌面板: the wing list with the selected wing's 符文镶嵌 part.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingInalyFuwen, LayerType = GameCoreLib.WindowLayerType.PrimaryWindow)]
public class HKUIWingInalyFuwenView : HKUIWingUpgradeGridView
{
    protected override HKUIWingPicGridPart.WingViewType ViewType
    {
        get { return HKUIWingPicGridPart.WingViewType.WingInalyView; }
    }
}
