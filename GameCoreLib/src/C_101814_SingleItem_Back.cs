/*
 * Parses a single normal mall item with the same field order as one entry of the normal list,
 * except that mall type and sub type come first in the entry itself. The item is then passed to
 * the mall manager.
 */
using VelbeLio;


public class C_101814_SingleItem_Back
{
    static public void parseData()
    {
        HKUIMallNornalModel model=new HKUIMallNornalModel();
        model.mallType = (HKMallDefine.MallType)HKNetWorkMessageBack.ReadByte();
        model.subType=HKNetWorkMessageBack.ReadInt();
        model.id= HKNetWorkMessageBack.ReadInt();
        model.itemId=HKNetWorkMessageBack.ReadInt();
        model.itemNum= HKNetWorkMessageBack.ReadInt();
        model.limitNum= HKNetWorkMessageBack.ReadInt();
        // The bought count is read only when the limit is positive, matching the list packet.
        model.IsLimit = model.limitNum > 0 ? true : false;
        if (model.IsLimit)
        {
            model.alreadyBuyNum= HKNetWorkMessageBack.ReadInt();
        }
        model.orderId= HKNetWorkMessageBack.ReadByte();
        model.buyLimit=HKNetWorkMessageBack.ReadString();
        model.sellPrice= HKNetWorkMessageBack.ReadInt();
        model.sellCoinType= HKNetWorkMessageBack.ReadInt();
        HKRequestMallManager.Mall_101814_Back(model);
    }
}
