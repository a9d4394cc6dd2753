using VelbeLio;

/// <summary>
/// 成长基金 - 全民福利奖励的领取状态(领取后发来)
/// -----------协议内容--------------
/// 1	Int 	福利id
/// 2	Int 	状态
/// The code names no field order: they are read in the order of UpdateGrowFundWealItemState's
/// parameters (a guess).
/// </summary>
public class C104703_GrowFundWealReward_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        int _state = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().UpdateGrowFundWealItemState(_id, _state);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_GrowFundWealItemState, _id);
        HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance().RefershGrowFundBtnRedDot();
    }
}
