/*
 * Reads two ints into kill_num_3 and kill_num_4, in order. It then raises the monster-count change
 * event, not the kill-count one used by kill_num_1 and kill_num_2.
 */
using UnityEngine;
using ElnoDex;
using VelbeLio;
using CatLib;

public class C107817_BattleOfAbyss_Kill_Num_Back
{
    static public void parseData()
    {
        int num1 = HKNetWorkMessageBack.ReadInt();
        int num2 = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_3 = num1;
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_4 = num2;
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Monster_Num_Change_Event, null);
    }
}
