using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 称号信息返回: the titles the hero holds or works towards, the answer to reqUpdateTitleTimeInfo
/// (103501, sent as the title list opens), each kept in HKTitleNetDataManager.UpdateData. A title
/// whose activation or wearing changed rebuilds the list (title_update_activate, as the list's own
/// order follows them); otherwise each row redraws its time and progress (title_update_surplustime).
/// The code names no field order: a short count, then each title as HKTitleBaseData's fields: int id,
/// bool activated, bool worn, int minutes left, int progress (a guess).
/// </summary>
public class C103501_TitleTimeInfo_Back
{
    public static void parseData()
    {
        HKTitleNetDataManager titles = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance();
        short count = HKNetWorkMessageBack.ReadShort();
        List<int> ids = new List<int>();
        bool changed = false;
        for (int i = 0; i < count; i++)
        {
            HKTitleBaseData data = new HKTitleBaseData();
            data.id = HKNetWorkMessageBack.ReadInt();
            data.isActivate = HKNetWorkMessageBack.ReadBool();
            data.isShow = HKNetWorkMessageBack.ReadBool();
            data.surplusTime = HKNetWorkMessageBack.ReadInt();
            data.progress = HKNetWorkMessageBack.ReadInt();
            HKTitleBaseData before = titles.GetTitleBaseData(data.id);
            titles.UpdateData(data);
            // Titles not in the title table are not kept (UpdateData), so no row shows them.
            if (titles.GetTitleBaseData(data.id) == data)
            {
                changed |= data.isActivate != (before != null && before.isActivate) || data.isShow != (before != null && before.isShow);
                ids.Add(data.id);
            }
        }
        if (changed)
        {
            CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent("title_update_activate", count);
            return;
        }
        foreach (int id in ids)
        {
            CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent("title_update_surplustime", id);
        }
    }
}
