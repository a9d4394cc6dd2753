using VelbeLio;

/// <summary>
/// 好评通道是否开启: one bool. The id 103308 (a free id of the activities' 1033xx group) and the
/// layout are guesses. HKActivityDataManager.SetHaoPingActive keeps it (IsOpen_HaoPing).
/// </summary>
public class C103308_HaoPingActive_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().SetHaoPingActive(HKNetWorkMessageBack.ReadBool());
    }
}
