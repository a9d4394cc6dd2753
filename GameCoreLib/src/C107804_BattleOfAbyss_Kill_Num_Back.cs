/*
 * Stores one camp's kill count in the abyss battle data manager, then raises the global kill-count
 * change event with no payload.
 */
using UnityEngine;
using ElnoDex;
using VelbeLio;
using CatLib;

public class C107804_BattleOfAbyss_Kill_Num_Back
{
    static public void parseData()
    {
        int campType = HKNetWorkMessageBack.ReadByte();
        int killNum = HKNetWorkMessageBack.ReadInt();
        // A camp equal to the scene's campType fills kill_num_1; any other camp value fills
        // kill_num_2.
        if (campType == HKScene_BattleOfAbyss.campType)
        {
            HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_1 = killNum;
        }
        else
        {
            HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().kill_num_2 = killNum;
        }
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Kill_Num_Change_Event, null);
    }
}
