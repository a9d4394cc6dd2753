/*
 * Reads a count-prefixed list of item id and amount pairs, then gold, experience and diamond
 * totals. It passes everything to SaodangBack, which adds the positive totals as items.
 */
using System.Collections.Generic;
using VelbeLio;

public class CommonMaterialInstance_109603_Back
{
    static public void parseData()
    {
        int len = HKNetWorkMessageBack.ReadInt();
        List<HKParseItemModel> list = new List<HKParseItemModel>();
        HKParseItemModel parse;
        int itemID,itemNum;
        for(int i=0;i<len;i++)
        {
            itemID = HKNetWorkMessageBack.ReadInt();//材料 
            itemNum = HKNetWorkMessageBack.ReadInt();			//材料数量
            parse = new HKParseItemModel(itemID, itemNum);
            list.Add(parse);
        }

        // These three ints follow the item list, so the loop must consume exactly len pairs first
        // or they are misread.
        int gold = HKNetWorkMessageBack.ReadInt();
        int exp = HKNetWorkMessageBack.ReadInt();
        int diamond = HKNetWorkMessageBack.ReadInt();
        HKRequestCommonMaterialInstanceManager.SaodangBack(list, gold,exp,diamond);
    }
}
