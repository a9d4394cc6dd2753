using VelbeLio;

/// <summary>
/// 参加一元夺宝返回 (RequestRechargeTreasure): the entry count, as
/// HKRequestDailyRechargeManager.RechargeTreasureDuoBaoBack takes it (layout a guess).
/// </summary>
public class C103214_RechargeTreasure_Back
{
    public static void parseData()
    {
        int _num = HKNetWorkMessageBack.ReadInt();
        HKRequestDailyRechargeManager.RechargeTreasureDuoBaoBack(_num);
    }
}
