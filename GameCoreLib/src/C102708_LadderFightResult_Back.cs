using VelbeLio;

/// <summary>
/// 天梯战斗结果(the reply to ReqLadderFightResult): my rank and best rank after the fight, in the
/// order of HKLadderDataManager's fields (a guess); then back to the city with the ladder window
/// reopened (event 1123, as the 1v1 result window does).
/// </summary>
public class C102708_LadderFightResult_Back
{
    public static void parseData()
    {
        HKLadderDataManager data = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance();
        data.myRank = HKNetWorkMessageBack.ReadInt();
        data.maxRank = HKNetWorkMessageBack.ReadInt();
        HKEventSystem.getInstance().broadcastEvent(HKDispatcherEventDefine.Global_Critical_Scene_Result_Close_Event, HKUIDefine.WindowType.LadderWindow);
    }
}
