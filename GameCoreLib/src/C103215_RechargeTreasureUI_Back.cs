using VelbeLio;

/// <summary>
/// 一元夺宝界面返回 (RequestRechargeTreasureUI): read in the order of
/// HKRequestDailyRechargeManager.SetRechargeTreasureUI's parameters (round, day, countdown seconds,
/// entry count); the layout is a guess.
/// </summary>
public class C103215_RechargeTreasureUI_Back
{
    public static void parseData()
    {
        int _round = HKNetWorkMessageBack.ReadInt();
        int _day = HKNetWorkMessageBack.ReadInt();
        int _countDown = HKNetWorkMessageBack.ReadInt();
        int _num = HKNetWorkMessageBack.ReadInt();
        HKRequestDailyRechargeManager.SetRechargeTreasureUI(_round, _day, _countDown, _num);
    }
}
