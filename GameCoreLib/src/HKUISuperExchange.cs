/*
 * Fills the super exchange tab the same way as the daily recharge tab. It sets the activity time
 * label, builds one HKUISuperExchangeModel per row for the current day and round with its state
 * from SuperExchangeTypeById, and hands the sorted models to the wrap, whose items are
 * HKUISuperExchangeItem.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 超值特权
/// </summary>
public class HKUISuperExchange : HKUIDailyGiftBase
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
        labelActivityTime.text = $"{HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeStartTime} to {HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeEndTime}";
        
        var currDay = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeDay;
        var currRound = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().superExchangeRound;
        var superExchanges = DataBaseManager<HKSuperExchangeManager, table_super_exchange>.GetInstance().GetDataByDay(currDay, currRound);
        List<HKUISuperExchangeModel> models = new List<HKUISuperExchangeModel>();
        // A null lookup leaves the list empty, so the wrap is cleared rather than failing.
        for (int i = 0; superExchanges != null && i < superExchanges.Count; i++)
        {
            var data = superExchanges[i];
            models.Add(new HKUISuperExchangeModel(data, HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().SuperExchangeTypeById(data)));
        }

        if (models.Count > 1)
        {
            // OrderBy is stable, so rows end up by state descending with ties in ascending id,
            // which puts exchangeable state-3 rows first.
            models = models.OrderBy(l => l.data.id).OrderByDescending(l => l.type).ToList();
        }

        m_wrap.setData(models.ConvertAll(l => (object) l));
    }
}
