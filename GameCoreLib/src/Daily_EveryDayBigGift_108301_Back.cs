/*
 * Passes the daily big gift's purchased count straight to the daily gift manager.
 */
using ElnoDex;
using VelbeLio;

public class Daily_EveryDayBigGift_108301_Back
{
    static public void parseData()
    {
        int _buy_num = HKNetWorkMessageBack.ReadInt();		//每日大礼已购买次数
        HKRequestDailyGiftManager.EveryDayBigGiftBuyBack(_buy_num);
    }
}
