using VelbeLio;

/// <summary>
/// 精彩活动连充豪礼一档的状态 (HKLianChongHaoLiDataManager.SetData): the tier's table type (int:
/// 1 初级, 2 中级, 3 高级), seconds left (long), then as 109106 the diamonds per streak day and the
/// claimed ids (short count, ints each); the open window redraws. The id 109107 and the layout are
/// guesses: nothing in the code names them.
/// </summary>
public class C109107_LianChongHaoLiData_Back
{
    public static void parseData()
    {
        int _type = HKNetWorkMessageBack.ReadInt();
        long _countDown = HKNetWorkMessageBack.ReadLong();
        HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance().SetData(_type, _countDown, C109106_HefuLianChongData_Back.ReadInts(), C109106_HefuLianChongData_Back.ReadInts());
        Refresh();
    }

    /// <summary>The open consecutive-recharge window redraws its tier, and the hub checks its dots.</summary>
    public static void Refresh()
    {
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.WALianChongHaoLiWindow))
        {
            ui.GetWindow<HKUIWALianChongHaoLiWindow>(HKUIDefine.WindowType.WALianChongHaoLiWindow).Refresh();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, null);
    }
}
