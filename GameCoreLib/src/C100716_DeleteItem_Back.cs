using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 删除道具: the server takes an item away altogether (HKRoleItemManager.DeleteItem drops it from the
/// bag and the body); the quick-use tip forgets it and the bag hears of the change, as after an item
/// change (HKItemBaseCommand.updateItems). The id (after the item change's guessed 100715) and the
/// field (the int model id, the method's argument) are a guess.
/// </summary>
public class C100716_DeleteItem_Back
{
    public static void parseData()
    {
        int modelId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().DeleteItem(modelId);
        HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance().RemoveBetterItemModel(modelId);
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, new HKGoodsChangeEventParamVo());
    }
}
