using VelbeLio;

/// <summary>
/// 每日一元返回 (RequestDailyRecharge and its claim): read in the order of
/// HKRequestDailyRechargeManager.DailyRechargeReceivedBack's parameters (round, day, type, money
/// paid today); the layout is a guess.
/// </summary>
public class C103213_DailyRecharge_Back
{
    public static void parseData()
    {
        int _round = HKNetWorkMessageBack.ReadInt();
        int _day = HKNetWorkMessageBack.ReadInt();
        int _type = HKNetWorkMessageBack.ReadInt();
        float _rechargeMoney = HKNetWorkMessageBack.ReadFloat();
        HKRequestDailyRechargeManager.DailyRechargeReceivedBack(_round, _day, _type, _rechargeMoney);
    }
}
