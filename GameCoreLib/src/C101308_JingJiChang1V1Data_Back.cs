using VelbeLio;

/// <summary>
/// 1v1自身数据(the reply to req1v1Data). The code names no field order: the record is read in the
/// order of HKSingleFightData's fields, then today's entries and bought entries in the order of
/// the manager's fields (a guess).
/// </summary>
public class C101308_JingJiChang1V1Data_Back
{
    public static void parseData()
    {
        HKJingJiChang1V1Manager manager = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance();
        HKJingJiChang1V1Define.HKSingleFightData data = manager.data;
        data.CurrentPvPLv = HKNetWorkMessageBack.ReadInt();
        data.CanGetPerDay = HKNetWorkMessageBack.ReadInt();
        data.VictoryTimes = HKNetWorkMessageBack.ReadInt();
        data.LostTimes = HKNetWorkMessageBack.ReadInt();
        data.CurrentPvpPoint = HKNetWorkMessageBack.ReadInt();
        data.MaxPvpPoint = HKNetWorkMessageBack.ReadInt();
        data.DrawnTimes = HKNetWorkMessageBack.ReadInt();
        manager.enterNum = HKNetWorkMessageBack.ReadInt();
        manager.hasBuyNum = HKNetWorkMessageBack.ReadInt();
        manager.JoinNumChange();
    }
}
