/*
 * Lists the super exchange rows for the day and round held by HKHefuDataManager, each paired with
 * its SuperExchangeTypeById state, under the activity's start and end strings.
 * HKHefuDataManager.SuperExchangeRefreshAll calls OnRefresh, which rebuilds the whole list.
 */
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine (WindowType = HKUIDefine.WindowType.HefuSuperExchangeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIHefuSuperExchangeWindow : HKUIWindowBase
{
    public UILabel labelActivityTime;
    public AdvenceListContent m_wrap;

    public void SetData() {
        labelActivityTime.text = string.Format("{0} to {1}", HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().superExchangeStartTime, HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().superExchangeEndTime);
        var day = HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().superExchangeDay;
        var round = HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().superExchangeRound;
        var allData = DataBaseManager<HKSuperExchangeHefuManager, table_super_exchange_hefu>.GetInstance().GetDataByDay(day, round);
        var allModel = new List<HKUIHefuSuperExchangeModel>();
        for (int i = 0; i < allData.Count; i++) {
            var data = allData[i];
            allModel.Add(new HKUIHefuSuperExchangeModel(data, 
                HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().SuperExchangeTypeById(data)));
        }
        if (allModel.Count>1) {
            // OrderBy is stable, so sorting by id and then by type descending puts exchangeable
            // rows (3) first and rows at their limit (0) last, each group in id order.
            allModel = allModel.OrderBy((HKUIHefuSuperExchangeModel l) => l.data.id).OrderByDescending((HKUIHefuSuperExchangeModel l) => l.type).ToList();
        }
        m_wrap.setData(allModel.ConvertAll(l => (object)l));
    }

    public void OnRefresh() {
        SetData();
    }
}
