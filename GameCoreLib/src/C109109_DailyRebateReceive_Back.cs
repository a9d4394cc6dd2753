using VelbeLio;

/// <summary>
/// 每日返利领取某天的奖励返回 (the reply to HKRequestDailyRebateManager.RequestReceive, 109109):
/// the claimed day (int, a guess), kept in HKDailyRebateDataManager.receivedDays.
/// </summary>
public class C109109_DailyRebateReceive_Back
{
    public static void parseData()
    {
        int _day = HKNetWorkMessageBack.ReadInt();
        HKDailyRebateDataManager data = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance();
        if (!data.receivedDays.Contains(_day))
        {
            data.receivedDays.Add(_day);
        }
        C109111_DailyRebateData_Back.Refresh();
    }
}
