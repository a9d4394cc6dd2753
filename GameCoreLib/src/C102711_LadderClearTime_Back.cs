using CatLib;
using ElnoDex;
using UnityEngine;
using VelbeLio;

/// <summary>
/// 天梯清除冷却(the reply to ReqLadderClearTime): fights are allowed again; the cooldown left (int)
/// is read (a guess) and restarts from now.
/// </summary>
public class C102711_LadderClearTime_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        data.countDown = HKNetWorkMessageBack.ReadInt();
        data.countDown_tick = Time.time;
        data.allowBattle = true;
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Clear_Time_Back_Event, null);
    }
}
