using VelbeLio;

/// <summary>
/// 明日领取 - 领取信息(RequestTomorrowReceiveInfo的回复)
/// -----------协议内容--------------
/// 1	Int 	当前阶段id(0为没有可领的)
/// 2	Byte	领取状态(1未领取 2已领取)
/// 3	Long	剩余可领取秒数
/// The code names no field order: they are read in the order of HKTomorrowReceiveDataManager's
/// fields (a guess).
/// </summary>
public class C105501_TomorrowReceiveInfo_Back
{
    public static void parseData()
    {
        HKTomorrowReceiveDataManager _manager = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance();
        _manager.CurrStageId = HKNetWorkMessageBack.ReadInt();
        _manager.ReceiveState = (HKTomorrowReceiveDataManager.ReceiveStateType)HKNetWorkMessageBack.ReadByte();
        _manager.LastTime = HKNetWorkMessageBack.ReadLong();
        _manager.InfoBackRefershUIData();
        _manager.RefershMenuOpenModule();
    }
}
