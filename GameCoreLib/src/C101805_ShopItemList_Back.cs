using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// A shop's goods (HKShopManager.GetShopItemListByState asks for the PvP shop's): the shop type (the
/// byte a purchase of it sends, 101803), the player state the list is for (the PvP shop's tab; 0 for
/// other shops), the count, then each good with ShopItemModel's fields in their order, all ints.
/// The command id (the shop group of the buy 101803, the first id the mall leaves free) and this layout are a guess: no code
/// names them.
/// </summary>
public class C101805_ShopItemList_Back
{
    public static void parseData()
    {
        int shopType = HKNetWorkMessageBack.ReadByte();
        HKSpriteDefine.HKPlayerState state = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadByte();
        short count = HKNetWorkMessageBack.ReadShort();
        List<ShopItemModel> list = new List<ShopItemModel>();
        for (int i = 0; i < count; i++)
        {
            ShopItemModel model = new ShopItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.item_id = HKNetWorkMessageBack.ReadInt();
            model.type = HKNetWorkMessageBack.ReadInt();
            model.price = HKNetWorkMessageBack.ReadInt();
            model.guildPrice = HKNetWorkMessageBack.ReadInt();
            model.guildLevel = HKNetWorkMessageBack.ReadInt();
            model.pay_type = HKNetWorkMessageBack.ReadInt();
            model.limit_type = HKNetWorkMessageBack.ReadInt();
            model.limit_LastNum = HKNetWorkMessageBack.ReadInt();
            model.orderIndex = HKNetWorkMessageBack.ReadInt();
            model.sell_status = HKNetWorkMessageBack.ReadInt();
            model.discont_percent = HKNetWorkMessageBack.ReadInt();
            model.runeId = HKNetWorkMessageBack.ReadInt();
            model.runeLevel = HKNetWorkMessageBack.ReadInt();
            model.runeOdds = HKNetWorkMessageBack.ReadInt();
            list.Add(model);
        }
        HKSingletonMonoBehaviour<HKShopManager>.GetInstance().SetShopItems(shopType, state, list);
    }
}
