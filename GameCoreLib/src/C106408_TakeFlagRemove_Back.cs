using VelbeLio;

/// <summary>
/// 战旗消失: the flag of that id goes (HKTakeFlagDataManager.RemoveCollection). The command id is a
/// guess (a free id of the collection group 1064xx, after the flag's 106407); so is the field, the
/// flag's id as an int.
/// </summary>
public class C106408_TakeFlagRemove_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().RemoveCollection(_id.ToString());
    }
}
