using VelbeLio;

/// <summary>
/// 每日返利领取某天的宝箱返回 (the reply to HKRequestDailyRebateManager.RequestReceiveBox, 109110):
/// the claimed box's day (int, a guess), kept in HKDailyRebateDataManager.receivedBoxDays.
/// </summary>
public class C109110_DailyRebateReceiveBox_Back
{
    public static void parseData()
    {
        int _day = HKNetWorkMessageBack.ReadInt();
        HKDailyRebateDataManager data = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance();
        if (!data.receivedBoxDays.Contains(_day))
        {
            data.receivedBoxDays.Add(_day);
        }
        C109111_DailyRebateData_Back.Refresh();
    }
}
