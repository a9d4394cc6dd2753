using GameCoreLib;

/// <summary>
/// 荣耀神兵窗体: opening it asks the server for the deity weapons (106101, 请求显示神兵界面), whose
/// reply (C106111) fills HKShenBingManager and DeityWeaponWindowData.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DeityWeaponWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class DeityWeaponWindow : HKUIWindowBase
{
    public override void OnOpen()
    {
        base.OnOpen();
        HKRequestManager.getInstance().ReqShowShenBingMenuWin();
    }
}
