using UnityEngine;
using System.Collections.Generic;
using VelbeLio;

public class C102101_CDK_Back
{
    /// <summary>
    /// Builds reward entries from a redeem-code reply: the listed items first, then coin and
    /// diamond entries, each added only when its amount is above zero; the reward window shows them.
    /// </summary>
    static public void parseData()
    {
        int _coin = HKNetWorkMessageBack.ReadInt();		//产生获取金币提示
        int _diamond = HKNetWorkMessageBack.ReadInt();		//产生获取钻石提示
        // The entry count is a short; each entry is an int model id followed by an int count.
        short tempLen = HKNetWorkMessageBack.ReadShort();
        HKItemDataL itemL = null;
        List<HKItemDataL> itemList = new List<HKItemDataL>();
        for (int i = 0; i < tempLen; i++)
        {
            int _item_model_id = HKNetWorkMessageBack.ReadInt();		//cdk兑换物品模板ID
            int _num = HKNetWorkMessageBack.ReadInt();		    //cdk兑换物品数量
            itemL = new HKItemDataL();
            itemL.itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item_model_id);
            itemL.itemModelId = _item_model_id;
            itemL.num = (short)_num;
            itemList.Add(itemL);
        }
        if (_coin > 0)
        {
            itemL = new HKItemDataL();
            itemL.itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(1311);
            itemL.itemModelId = 1311;
            itemL.num = _coin;
            itemList.Add(itemL);
        }
        if (_diamond > 0)
        {
            itemL = new HKItemDataL();
            itemL.itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(1312);
            itemL.itemModelId = 1312;
            itemL.num = _diamond;
            itemList.Add(itemL);
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow).SetItems(itemList);
    }
}
