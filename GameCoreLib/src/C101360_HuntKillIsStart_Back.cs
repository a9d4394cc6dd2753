using VelbeLio;

/// <summary>
/// 猎杀活动开启状态(pushed when the hunt opens or closes; the id is a guess, the one before the
/// join): whether it has started (bool). Matching is refused while it has not.
/// </summary>
public class C101360_HuntKillIsStart_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().HuntKillIsStart = HKNetWorkMessageBack.ReadBool();
    }
}
