using VelbeLio;

/// <summary>
/// 领取聚灵套装奖励 (ReqGetGatherEquipReward): the set whose reward was taken, a byte as the
/// request sends it. The set is complete (state 1) and the window shows it so.
/// </summary>
public class C100521_GatherEquipReward_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadByte();
        HKGatherEquipVo vo = null;
        if (HKSingletonMonoBehaviour<HKGatherEquipDataManager>.GetInstance().gatherEquipData.TryGetValue(id, out vo))
        {
            vo.state = 1;
        }
        HKGatherEquipWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGatherEquipWindow>(HKUIDefine.WindowType.GatherEquipWindow, false);
        if (null != window)
            window.RefreshData();
    }
}
