/*
 * Fills one daily rebate day cell from a table_day_rebate row. The first reward parsed from
 * rewards becomes the item icon and count, and the label shows the day count. The receive state
 * from HKDailyRebateDataManager picks which of three state objects is active.
 */
using UnityEngine;

using GameCoreLib;

public class HKUIDailyRebateItem : MonoBehaviour {

    public HKUIItem item;
    public GameObject unreceivedObj;
    public UILabel labelName;
    public GameObject receiveObj;
    public HKUINativeComponent receiveEffect;
    public GameObject alreadyReceivedObj;

    private table_day_rebate currData;
    /// <summary>
    /// Item id of that first reward; GetItemId returns it so the window can open the item info.
    /// </summary>
    private int currItemId;

    public void SetData( table_day_rebate _data ) { 

        currData = _data;

        var parseItemList = CommonTools.ParseItemConfig(currData.rewards);
        var parseItem = parseItemList[0];

        currItemId = parseItem.itemId;
        item.SetData(parseItem.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyRebateWindow).SetItemCountAlone(parseItem.num);

        labelName.text = currData.day_count + "Day";

        // A value of 0 shows the unreceived object, 1 the already-received one, and 2 the
        // receivable one with its effect; any other value hides all three.
        int currType = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().GetReceiveType( currData );

        unreceivedObj.SetActive(  currType == 0  );

        alreadyReceivedObj.SetActive(  currType == 1  );

        receiveObj.SetActive(   currType == 2   );
        if( currType == 2 ) {
            receiveEffect.Init();
            receiveEffect.RefershStateEffect();
        }
         

    }


    public table_day_rebate GetCurrData() {
        return currData;
    }
    public int GetItemId() {
        return currItemId;
    }
    
}
