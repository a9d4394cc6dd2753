using VelbeLio;

/// <summary>
/// 累充累消领取返回 (reqRechargeAddUpGetReward): the tier's id and its new state, in the order of
/// HKRechargeAddUpVo's fields (a guess); the open cumulative recharge window is redrawn.
/// </summary>
public class C108103_RechargeAddUpGetReward_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKRechargeAddUpVo.ProgressState _state = (HKRechargeAddUpVo.ProgressState)HKNetWorkMessageBack.ReadByte();
        HKRechargeAddUpVo vo = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().GetRechargeAddupById(_id);
        if (null == vo)
        {
            return;
        }
        vo.state = _state;
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.WALeiChongHaoLiWindow))
        {
            ui.GetWindow<HKLeiChongHaoLiWindow>(HKUIDefine.WindowType.WALeiChongHaoLiWindow, false).RefreshWinData();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, null);
    }
}
