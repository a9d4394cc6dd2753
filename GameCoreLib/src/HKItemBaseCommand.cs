using System.Collections.Generic;
using CatLib;
using ElnoDex;
using VelbeLio;

public class HKItemBaseCommand
{
    /// <summary>
    /// Static progress state. Each parseItemData call overwrites it.
    /// </summary>
    private static int item_index;
    private static int item_count;
    
    public static List<HKItemDataL> parseItemData()
    {
        // A negative count makes the List constructor throw.
        short count = HKNetWorkMessageBack.ReadShort();
        item_count = count;
        item_index = 0;
        List<HKItemDataL> items = new List<HKItemDataL>(count);
        for (short index = 0; index < count; ++index)
        {
            item_index = index;
            HKItemDataL item = parseOneItemData();
            items.Add(item);
        }
        return items;
    }

    public static HKItemDataL parseOneItemData()
    {
        HKItemDataL ret = new HKItemDataL();
        ret.itemModelId = HKNetWorkMessageBack.ReadInt();
        // The table lookup reads nothing from the stream, so it does not change the read order.
        ret.itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(ret.itemModelId);
        ret.num = HKNetWorkMessageBack.ReadInt();  //背包发奖需要  总计在背包的数量
        byte inBody = HKNetWorkMessageBack.ReadByte();  //背包发奖需要 1 在武将身上 0 不在
        ret.inBody = inBody == 1;
        // A missing model is only logged. The item is still returned with a null itemModel.
        if(null == ret.itemModel)
        {
            HKDebug.Error("" + ret.itemModelId + "找不到模型 请检查 item_model 文件!!");
        }

        return ret;
    }

    /// <summary>
    /// Hands item records read from a reply (item change, put on/off, sale, use) to the bag: each
    /// replaces its model's state. A rise of the owned total shows the gained items flying into the
    /// bag; a new bag entry takes its cycle and cooldown timers (HKCycleItemUseDataManager) before it
    /// is offered to the quick-use tip, whose use check reads them, and a removed one leaves the tip. Then the
    /// windows hear that the goods changed, and that gear went on or off when it did.
    /// </summary>
    public static void updateItems(List<HKItemDataL> items)
    {
        HKRoleItemManager manager = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance();
        HKItemQuickTipManager quickTip = HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance();
        bool putOnOff = false;
        for (int i = 0; i < items.Count; i++)
        {
            HKItemDataL item = items[i];
            int oldCount = manager.GetCountByItemModelId(item.itemModelId);
            List<HKCustomDefine.道具变化> changes = manager.ReplaceItem(item);
            if (changes.Contains(HKCustomDefine.道具变化.穿装备) || changes.Contains(HKCustomDefine.道具变化.卸装备))
            {
                putOnOff = true;
            }
            if (changes.Contains(HKCustomDefine.道具变化.背包删除))
            {
                quickTip.RemoveBetterItemModel(item.itemModelId);
            }
            else if (changes.Contains(HKCustomDefine.道具变化.背包新增))
            {
                HKSingletonMonoBehaviour<HKCycleItemUseDataManager>.GetInstance().UpdateNewItemCycleInfo(item.itemModelId);
                HKSingletonMonoBehaviour<HKCycleItemUseDataManager>.GetInstance().UpdateLongAfterTimeGetFirst(item.itemModelId);
                quickTip.AddItemModel(item.itemModel);
            }
            int gained = manager.GetCountByItemModelId(item.itemModelId) - oldCount;
            if (gained > 0)
            {
                HKAddItemAnimationWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKAddItemAnimationWindow>(HKUIDefine.WindowType.AddItemAnimation_Window);
                if (window != null)
                {
                    window.ShowItemAnimation(item.itemModelId, gained);
                }
            }
        }
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Goods_Change_Event, new HKGoodsChangeEventParamVo());
        if (putOnOff)
        {
            App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Equip_Put_On_Off_Event, null);
        }
    }
}
