using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 道具合成 (ReqItemMerge): the recipe merged and how many, in the request's order. The merge
/// window floats the made item and count, then plays its success for the recipe's family. The
/// bag's new counts come with the item change reply.
/// </summary>
public class C100517_ItemMerge_Back
{
    public static void parseData()
    {
        int merge_model_id = HKNetWorkMessageBack.ReadInt();
        int num = HKNetWorkMessageBack.ReadInt();
        table_item_composite model = DataBaseManager<HKItemCompositeManager, table_item_composite>.GetInstance().GetDataById(merge_model_id);
        if (model == null)
        {
            return;
        }
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Item_Merge_Item_Change_Back_Event, new int[] { model.target_item_id, num });
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Item_Merge_Back_Event, model);
    }
}
