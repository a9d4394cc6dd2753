using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 天梯扫荡(the reply to ReqLadderQuickFight): the fight is won at once. It carries my new rank
/// and the free fights left, in the order of HKLadderDataManager's fields (a guess).
/// </summary>
public class C102706_LadderQuickFight_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        data.myRank = HKNetWorkMessageBack.ReadInt();
        data.freeFightCount = HKNetWorkMessageBack.ReadInt();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Ladder_Quick_Fight_Back_Event, null);
    }
}
