using VelbeLio;

/// <summary>
/// 合服连充豪礼领取返回 (the reply to RequestHefuReceive, 109104): the claimed row's id (int, a
/// guess), handed to HKHefuDataManager.ReceiveBack; the open window redraws (SetReceiveBack) and
/// the merge-server hub's consecutive-recharge dot is checked again.
/// </summary>
public class C109104_HefuLianChongReceive_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().ReceiveBack(_id);
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.HefuLianChongHaoLiWindow))
        {
            ui.GetWindow<HKUIHefuLianChongHaoLiWindow>(HKUIDefine.WindowType.HefuLianChongHaoLiWindow).SetReceiveBack(_id);
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, HKModuleDefine.moduleType.HeFu_LianChong);
    }
}
