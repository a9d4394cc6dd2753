using UnityEngine;
using VelbeLio;

/// <summary>
/// 红包返利刷新返回 (reqHongBaoFanLiRefresh): read in the order of HKWonderfulActivityDataManager's
/// red-packet fields: the day, the seconds left, whether it is finished, the total diamonds, then
/// each of the seven days' diamonds (a guess). The seconds left count from the time it came.
/// </summary>
public class C108601_HongBaoFanLiRefresh_Back
{
    public static void parseData()
    {
        HKWonderfulActivityDataManager data = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance();
        data.HongBao_Day = HKNetWorkMessageBack.ReadInt();
        data.HongBao_Limit_Time = HKNetWorkMessageBack.ReadInt();
        data.HongBao_Tick_Time = Time.time;
        data.HongBao_Finished = HKNetWorkMessageBack.ReadBool();
        data.HongBao_Total_Diamond = HKNetWorkMessageBack.ReadInt();
        data.HongBao_Init();
        for (int day = 1; day <= 7; day++)
        {
            data.GetHongBaoVoByDay(day).diamond = HKNetWorkMessageBack.ReadLong();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_Recharge_Wonderful_Activity_Progress_Update_Event, null);
    }
}
