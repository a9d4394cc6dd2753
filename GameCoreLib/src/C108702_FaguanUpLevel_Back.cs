/// <summary>
/// 法冠升级(灌注)返回: the crown's grade, level and experience after the infusion. The code names no
/// field order: read in the order of HKFaguanDataManager.SetFaguanData's parameters (ints, a guess).
/// </summary>
public class C108702_FaguanUpLevel_Back
{
    public static void parseData()
    {
        SetFaguan(2);
    }

    /// <summary>
    /// Reads stage, level and exp into HKFaguanDataManager, plays the page's effect (_fxType 1 stage
    /// up, 2 level up) and redraws the open crown window.
    /// </summary>
    public static void SetFaguan(int _fxType)
    {
        int stage = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int level = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int exp = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKFaguanDataManager>.GetInstance().SetFaguanData(stage, level, exp);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.FaguanPlayLevelUpFx, _fxType);
        RefreshWindow();
    }

    public static void RefreshWindow()
    {
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.FaguanWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIFaguanWindow>(HKUIDefine.WindowType.FaguanWindow, false).EventRefershViewData();
        }
    }
}
