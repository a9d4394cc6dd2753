/*
 * Shows one extra reward box on the daily rebate bar: SetData keeps the table row, labels its day
 * count and shows the state object matching the receive type from HKDailyRebateDataManager;
 * GetCurrData hands that row back.
 */
using UnityEngine;

/// <summary>
/// 每日返利进度条上的一个额外奖励宝箱，显示它的天数和领取状态
/// </summary>
public class HKUIDailyRebateBoxItem : MonoBehaviour
{
    public UILabel labelDay;
    public GameObject unreceivedObj;
    public GameObject receiveObj;
    public GameObject alreadyReceivedObj;

    private table_day_rebate currData;

    public void SetData(table_day_rebate _data)
    {
        currData = _data;
        // No space is added, so a day_count of 7 shows "7Day".
        labelDay.text = currData.day_count + "Day";

        // Receive type 0 shows the unreceived box, 1 the opened box and 2 the claimable box.
        int currType = HKSingletonMonoBehaviour<HKDailyRebateDataManager>.GetInstance().GetExtReceiveType(currData);
        unreceivedObj.SetActive(currType == 0);
        alreadyReceivedObj.SetActive(currType == 1);
        receiveObj.SetActive(currType == 2);
    }

    /// <summary>
    /// Null until SetData has been called.
    /// </summary>
    public table_day_rebate GetCurrData()
    {
        return currData;
    }
}
