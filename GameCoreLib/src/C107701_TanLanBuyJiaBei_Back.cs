using VelbeLio;

/// <summary>
/// 贪婪洞窟购买加倍(the reply to TanLanBuyJiaBei): the reward bonus bought (int, the tier the
/// request sent; a guess), after which no second one is sold; the scene's ranking window shows it.
/// </summary>
public class C107701_TanLanBuyJiaBei_Back
{
    public static void parseData()
    {
        HKCopyOfMaterialManager manager = HKSingletonInst<HKCopyOfMaterialManager>.GetInstance();
        manager.rewardJiaCheng = HKNetWorkMessageBack.ReadInt();
        manager.isBuyJiaBei = true;
        manager.RefershJiaCheng();
    }
}
