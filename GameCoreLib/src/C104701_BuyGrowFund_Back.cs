using VelbeLio;

/// <summary>
/// 成长基金 - 购买状态(登录时及购买后发来)
/// -----------协议内容--------------
/// 1	Bool	是否已购买基金
/// 2	Int 	已购买的人数
/// 3	String	活动开启时间
/// 4	String	活动关闭时间
/// The code names no field order: they are read in the order of HKGrowFundDataManager's fields
/// (a guess).
/// </summary>
public class C104701_BuyGrowFund_Back
{
    public static void parseData()
    {
        HKGrowFundDataManager _manager = HKSingletonMonoBehaviour<HKGrowFundDataManager>.GetInstance();
        _manager.IsIBuyedGrowFund = HKNetWorkMessageBack.ReadBool();
        _manager.BuyedGrowFundWealNum = HKNetWorkMessageBack.ReadInt();
        string _startTime = HKNetWorkMessageBack.ReadString();
        string _endTime = HKNetWorkMessageBack.ReadString();
        _manager.SetActivityTime(_startTime, _endTime);
        _manager.HasReceivedGrowFundInitData = true;
        _manager.UpdateGrowFundStateByLevel();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_BuyGrowFundBtn, null);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_BuyedGrowFundPeopleCount, _manager.BuyedGrowFundWealNum);
        _manager.RefershMenuOpenModule();
    }
}
