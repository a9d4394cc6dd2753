using VelbeLio;

/// <summary>
/// A shop purchase done (HKRequestOfIap.RequestBuyProduct): the shop type, the goods id and how
/// many of it are left. The fields are read in the order of the shop windows' ChangeItemByBuy(typeId,
/// id, lastNum) parameters; the command id and that order are a guess.
/// </summary>
public class C101803_ShopBuyProduct_Back
{
    public static void parseData()
    {
        int typeId = HKNetWorkMessageBack.ReadByte();
        int id = HKNetWorkMessageBack.ReadInt();
        int lastNum = HKNetWorkMessageBack.ReadInt();

        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        // The open shop windows show the new count.
        if (ui.IsOpen(HKUIDefine.WindowType.LimitTimeShopWindow))
        {
            ui.GetWindow<HKLimitTimeShopWindow>(HKUIDefine.WindowType.LimitTimeShopWindow, false).ChangeItemByBuy(typeId, id, lastNum);
        }
        if (ui.IsOpen(HKUIDefine.WindowType.GuildShopWindow))
        {
            ui.GetWindow<HKGuildShopWindow>(HKUIDefine.WindowType.GuildShopWindow, false).ChangeItemByBuy(typeId, id, lastNum);
        }
        if (ui.IsOpen(HKUIDefine.WindowType.JingJiChangShopWindow))
        {
            ui.GetWindow<HKJingJiChangShopWindow>(HKUIDefine.WindowType.JingJiChangShopWindow, false).ChangeItemByBuy(typeId, id, lastNum);
        }
    }
}
