using GameCoreLib;

/// <summary>
/// 我要变强: the day count that unlocks guide functions (HKGuideFunctionDataManager) and the
/// left-menu entry the more-strong window shows.
/// </summary>
public class HkMoreStrongManager : HKSingletonMonoBehaviour<HkMoreStrongManager>
{
    /// <summary>Days reached (e.g. since the role was created), as the server reports it.</summary>
    public int DayNum;

    /// <summary>Id of the left-menu entry to show.</summary>
    public int currLeftBtnID;

    /// <summary>Selects a left-menu entry by id and refreshes the window when it is open.</summary>
    public void LeftBtnClickBuyID(int _id)
    {
        currLeftBtnID = _id;
        var ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (!ui.IsOpen(HKUIDefine.WindowType.MoreStrong)) return;
        var win = ui.GetWindow<HKMoreStrongWindow>(HKUIDefine.WindowType.MoreStrong, false);
        if (win != null) win.OnUpdateInfo();
    }
}
