using CatLib;
using ElnoDex;

/// <summary>
/// 出售道具 (reqSaleItem): the sold item's record as HKItemBaseCommand.parseOneItemData reads it,
/// num being what is left. The gold gained is the count sold at the item's sale price; the gold
/// effect window shows it.
/// </summary>
public class C100711_SaleItem_Back
{
    public static void parseData()
    {
        HKItemDataL item = HKItemBaseCommand.parseOneItemData();
        int sold = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(item.itemModelId) - item.num;
        HKItemBaseCommand.updateItems(new System.Collections.Generic.List<HKItemDataL> { item });
        if (sold * item.saleMoney > 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GoldGetEffectWindow);
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.GoldGetEffectWindowShowEffect, sold * item.saleMoney);
        }
    }
}
