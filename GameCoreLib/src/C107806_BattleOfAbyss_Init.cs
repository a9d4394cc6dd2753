/*
 * Stores the abyss battle's win count and score limit, read in that order, in the battle data
 * manager. It raises the init event afterwards so listeners find both values already set.
 */
using UnityEngine;
using ElnoDex;
using VelbeLio;
using CatLib;

public class C107806_BattleOfAbyss_Init : MonoBehaviour
{
    static public void parseData()
    {
        int win_count = HKNetWorkMessageBack.ReadInt();
        int score_limit = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().win_count = win_count;
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().score_limit = score_limit;
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_BattleOfAbyss_Init_Event, null);
    }
}
