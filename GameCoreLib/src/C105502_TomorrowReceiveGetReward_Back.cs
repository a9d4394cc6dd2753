using VelbeLio;

/// <summary>
/// 明日领取 - 领取结果(RequestTomorrowReceiveGetReward的回复)
/// -----------协议内容--------------
/// 1	Byte	领取状态(1未领取 2已领取)
/// The code names no field: the state HKTomorrowReceiveDataManager keeps (a guess).
/// </summary>
public class C105502_TomorrowReceiveGetReward_Back
{
    public static void parseData()
    {
        HKTomorrowReceiveDataManager _manager = HKSingletonMonoBehaviour<HKTomorrowReceiveDataManager>.GetInstance();
        _manager.ReceiveState = (HKTomorrowReceiveDataManager.ReceiveStateType)HKNetWorkMessageBack.ReadByte();
        _manager.InfoBackRefershUIData();
        _manager.RefershMenuOpenModule();
    }
}
