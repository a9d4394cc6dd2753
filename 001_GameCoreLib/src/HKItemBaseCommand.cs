using System.Collections.Generic;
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
}
