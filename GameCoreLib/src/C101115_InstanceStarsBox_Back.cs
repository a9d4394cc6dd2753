using VelbeLio;

/// <summary>
/// 领取星级宝箱(the reply to GetInstanceStarsBox): the box claimed (int, as requested); kept by
/// HKInstanceStarsBoxNetDataManager.
/// </summary>
public class C101115_InstanceStarsBox_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKInstanceStarsBoxNetDataManager>.GetInstance().UpdateData(HKNetWorkMessageBack.ReadInt());
    }
}
