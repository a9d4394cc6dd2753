/// <summary>
/// 爵位俸禄领取返回: the day's salary is taken, so the receive button turns into the received flag.
/// The code names no field: the reply is read as HKPeeragDataManager.CanReward, a bool (a guess).
/// </summary>
public class C103404_PeeragReward_Back
{
    public static void parseData()
    {
        bool canReward = VelbeLio.HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().CanReward = canReward;
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_PeeragRefershGotBtn, null);
    }
}
