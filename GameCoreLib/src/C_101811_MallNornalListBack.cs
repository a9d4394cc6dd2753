/*
 * Parses a normal mall page: mall type and sub type apply to every item, followed by a byte count
 * of items. Each item holds id, item, amount, limit and price fields, and the finished list goes
 * to the mall manager.
 */
using VelbeLio;
using System.Collections.Generic;


public class C_101811_MallNornalListBack
{
    static public void parseData()
    {
        int mallType = HKNetWorkMessageBack.ReadByte();
        int subType = HKNetWorkMessageBack.ReadInt();
        byte modelCount = HKNetWorkMessageBack.ReadByte();
        List<HKUIMallNornalModel> goodsList = new List<HKUIMallNornalModel>();
        for (int i = 0; i < modelCount; i++)
        {
            HKUIMallNornalModel model = new HKUIMallNornalModel();
            model.mallType = (HKMallDefine.MallType)mallType;
            model.subType = subType;
            model.id = HKNetWorkMessageBack.ReadInt();
            model.itemId = HKNetWorkMessageBack.ReadInt();
            model.itemNum= HKNetWorkMessageBack.ReadInt();
            model.limitNum= HKNetWorkMessageBack.ReadInt();
            // A limit above zero marks the item as limited, and only then is a bought count
            // present; for example, a limit of 5 reads one more int, while a limit of 0 does not.
            model.IsLimit = model.limitNum > 0 ? true : false;
            if (model.IsLimit)
            {
                model.alreadyBuyNum= HKNetWorkMessageBack.ReadInt();
            }
            model.orderId = HKNetWorkMessageBack.ReadByte();
            // The buy-limit field is a string read between the order byte and the price.
            model.buyLimit=HKNetWorkMessageBack.ReadString();
            model.sellPrice= HKNetWorkMessageBack.ReadInt();
            model.sellCoinType = HKNetWorkMessageBack.ReadInt();
            goodsList.Add(model);
        }
        HKRequestMallManager.Mall_101811Back((HKMallDefine.MallType)mallType, subType, goodsList);

    }

}
