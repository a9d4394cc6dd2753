using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 天梯战报(the reply to ReqLadderFightLog): a short count of entries. HKLadderBattleLogVo has no
/// fields, so an entry carries none here (a guess); the log panel shows one row per entry.
/// </summary>
public class C102710_LadderFightLog_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        data.myLog.Clear();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            data.myLog.Add(new HKLadderBattleLogVo());
        }
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Fight_Log_Back_Event, null);
    }
}
