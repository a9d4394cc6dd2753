/// <summary>
/// 佣兵神圣招募十连抽返回: read and shown as C101208_MercenShenShengRecruit_Back does (the code
/// names no field order).
/// </summary>
public class C101216_MercenShenShengTenRecruit_Back
{
    public static void parseData()
    {
        C101208_MercenShenShengRecruit_Back.ShowRecruit(HKDestinyDefine.lotteryDiamondType);
    }
}
