using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 背包道具列表: every item the role holds, in the bag and on the body, sent when the role enters
/// the game. The command id is a guess (the code names none; next free after the item requests
/// 100710-100713); the fields are HKItemBaseCommand.parseItemData's (count, then model id, num,
/// in-body per item).
/// </summary>
public class C100714_ItemList_Back
{
    public static void parseData()
    {
        HKRoleItemManager manager = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance();
        manager.clearAllItems();
        manager.initItem(HKItemBaseCommand.parseItemData());
        HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance().CheckBagAll();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, new HKGoodsChangeEventParamVo());
    }
}
