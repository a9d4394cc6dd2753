/*
 * Fills the daily recharge tab with the activity's time range and one HKUIRechargeDayModel per row
 * for the current day and round, each paired with its state from HKDailyGiftDataManager. The
 * models are then sorted and handed to the list, and OnRefresh rebuilds everything through
 * SetData.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKUIRechargeDay : HKUIDailyGiftBase
{
    public UILabel labelActivityTime;
    public AdvenceListContent m_wrap;
        
    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public override void OnRefresh()
    {
        base.OnRefresh();
        SetData();
    }

    public override void SetData()
    {
        labelActivityTime.text = $"{HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayStartTime} to {HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayEndTime}";

        var currDay = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayDay;
        var currRound = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().rechargeDayRound;
        var rechargeDays = DataBaseManager<HKRechargeDayManager, table_recharge_day>.GetInstance().GetDataByDay(currDay, currRound);
        List<HKUIRechargeDayModel> models = new List<HKUIRechargeDayModel>();
        // A null lookup leaves the list empty, so the wrap gets no entries instead of failing.
        for (int i = 0; rechargeDays != null && i < rechargeDays.Count; i++)
        {
            var data = rechargeDays[i];
            models.Add(new HKUIRechargeDayModel(data, HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().RechargeDayTypeById(data)));
        }

        if (models.Count > 1)
        {
            // OrderBy is stable, so rows end up by state descending with ties in ascending id:
            // states 2, 0, 2 on ids 5, 1, 3 give ids 3, 5, 1.
            models = models.OrderBy(l => l.data.id).OrderByDescending(l => l.type).ToList();
        }

        m_wrap.setData(models.ConvertAll(l => (object) l));
    }

}
