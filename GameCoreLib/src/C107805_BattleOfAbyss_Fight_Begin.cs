/*
 * Stores the abyss fight's time limit, and the local Time.time at receipt as begin_tick, before
 * raising the fight-begin event, so listeners see both set.
 */
using UnityEngine;
using ElnoDex;
using VelbeLio;
using CatLib;

public class C107805_BattleOfAbyss_Fight_Begin
{
    static public void parseData()
    {
        int time = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().time_limit = time;
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().begin_tick = Time.time;
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Fight_Begin_Event, null);
    }
}
