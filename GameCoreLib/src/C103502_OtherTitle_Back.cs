using VelbeLio;

/// <summary>
/// 其他人称号: the title another player wears (HKTitleNetDataManager.UpdateOtherTitleData, read by
/// GetOtherTitleDataByRoleId). The id (after the hero's titles' 103501) and the layout (int role id,
/// int title id: the method's arguments) are a guess.
/// </summary>
public class C103502_OtherTitle_Back
{
    public static void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();
        int titleId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().UpdateOtherTitleData(roleId, titleId);
    }
}
