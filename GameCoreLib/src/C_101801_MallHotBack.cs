/*
 * Parses the hot mall into two lists, regular hot items and accumulated items, which carry an
 * extra limit byte before the shared fields. A remaining-seconds int follows, and all three are
 * passed to the mall manager.
 */
using VelbeLio;
using System.Collections.Generic;


public class C_101801_MallHotBack
{
    static public void parseData()
    {
        byte modelCount=HKNetWorkMessageBack.ReadByte();
        List<HKUIMallHotModel> hotList=new List<HKUIMallHotModel>();
        for (int i = 0; i < modelCount; i++)
        {
            HKUIMallHotModel model=new HKUIMallHotModel();
            // The helper fills the model it is given and returns it, so the reassignment keeps the
            // same object.
            model= AddHKUIMallHotModel(model);
            hotList.Add(model);
        }
        byte modelCount2 = HKNetWorkMessageBack.ReadByte();
        List<HKUIMallHotModel> hotLeiJiList = new List<HKUIMallHotModel>();
        for (int i = 0; i < modelCount2; i++)
        {
            HKUIMallHotModel model = new HKUIMallHotModel();
            // This byte comes before the shared fields in the message, so it must be read before
            // calling the helper.
            model.limitTeQuan = HKNetWorkMessageBack.ReadByte();
            model = AddHKUIMallHotModel(model);
            hotLeiJiList.Add(model);
        }
        int lastsecond= HKNetWorkMessageBack.ReadInt();
        HKRequestMallManager.MallHotListBack(lastsecond,hotList, hotLeiJiList);
    }
    /// <summary>
    /// The field order here is the message order shared by both lists; sell coin type is not sent
    /// and is always set to 103.
    /// </summary>
    static private HKUIMallHotModel AddHKUIMallHotModel(HKUIMallHotModel model) {
        model.id = HKNetWorkMessageBack.ReadInt();
        model.itemId = HKNetWorkMessageBack.ReadInt();
        model.costPrice = HKNetWorkMessageBack.ReadShort();
        model.sellPrice = HKNetWorkMessageBack.ReadShort();
        model.sellCoinType = 103;
        model.saleNum = HKNetWorkMessageBack.ReadByte();
        model.surplusNum = HKNetWorkMessageBack.ReadInt();
        model.spriteSurplusNum = HKNetWorkMessageBack.ReadShort();
        return model;
    }

}
