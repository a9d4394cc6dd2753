using VelbeLio;

/// <summary>
/// 合服超值兑换已兑换次数 (HKHefuDataManager.SuperExchangeInit): laid out as 108311 (short count, each
/// id and times, ints). The id 109105 and the layout are guesses: nothing in the code names them.
/// </summary>
public class C109105_HefuSuperExchangeInit_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().SuperExchangeInit(C108311_SuperExchangeInit_Back.ReadCounts());
    }
}
