using VelbeLio;

/// <summary>
/// 成就点数: achievement points of a type that the server adds to those the type can reach
/// (HKAchieveTypeDataItem.AddReachedAchievePoint, the total its tab's progress bar is measured
/// against); the open achievement view redraws that type. The id (after the reward reply 106003) and
/// the layout (int type, then the int points, the method's argument) are a guess; a type the tables
/// don't list is skipped.
/// </summary>
public class C106004_AchievePoint_Back
{
    public static void parseData()
    {
        int type = HKNetWorkMessageBack.ReadInt();
        int points = HKNetWorkMessageBack.ReadInt();
        HKAchieveTypeDataItem typeItem = HKSingletonMonoBehaviour<HKAchieveDataManager>.GetInstance().GetAchieveTypeDataList().Find(t => t.TypeId == type);
        if (typeItem == null)
        {
            return;
        }
        typeItem.AddReachedAchievePoint(points);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_AchieveData, type);
    }
}
