/// <summary>
/// 翅膀系统 - 回响（汇象）激活返回。
/// The code names no field order: the int group id, as RequestWingHuixiangJihuo sends it.
/// </summary>
public class C105408_WingHuixiangJihuo_Back
{
    public static void parseData()
    {
        int groupId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().SetHuixiangJihuo(groupId);
        C105402_WingCompound_Back.ShowBack(HKWingDataManager.WingSuccessType.WingHuixiang);
    }
}
