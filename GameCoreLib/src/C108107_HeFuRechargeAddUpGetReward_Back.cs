using VelbeLio;

/// <summary>
/// 合服充值领取返回 (reqHeFuRechargeAddUpGetReward): the tier's id and its new state, in the order
/// of HKHeFuRechargeAddUpVo's fields (a guess); the merge-server recharge window hears of the tier.
/// </summary>
public class C108107_HeFuRechargeAddUpGetReward_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKHeFuRechargeAddUpVo.ProgressState _state = (HKHeFuRechargeAddUpVo.ProgressState)HKNetWorkMessageBack.ReadByte();
        HKHeFuRechargeAddUpVo vo = HKSingletonMonoBehaviour<HKHeFuHuoDongDataManager>.GetInstance().GetRechargeAddupById(_id);
        if (null == vo)
        {
            return;
        }
        vo.state = _state;
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_AddUp_GetReward_Back_Event, vo);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, null);
    }
}
