using VelbeLio;

/// <summary>
/// 聚灵套装信息: the equipment collection sets. The command id is a guess (the code names none;
/// after the reward request 100521). A byte count, then each set in HKGatherEquipVo's field order:
/// id, name, desc, hp, atk, def, level, quality, state (ints and strings as declared).
/// </summary>
public class C100522_GatherEquipList_Back
{
    public static void parseData()
    {
        HKGatherEquipDataManager manager = HKSingletonMonoBehaviour<HKGatherEquipDataManager>.GetInstance();
        manager.gatherEquipData.Clear();
        byte count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            HKGatherEquipVo vo = new HKGatherEquipVo();
            vo.id = HKNetWorkMessageBack.ReadInt();
            vo.name = HKNetWorkMessageBack.ReadString();
            vo.desc = HKNetWorkMessageBack.ReadString();
            vo.hp = HKNetWorkMessageBack.ReadInt();
            vo.atk = HKNetWorkMessageBack.ReadInt();
            vo.def = HKNetWorkMessageBack.ReadInt();
            vo.level = HKNetWorkMessageBack.ReadInt();
            vo.quality = HKNetWorkMessageBack.ReadInt();
            vo.state = HKNetWorkMessageBack.ReadInt();
            manager.gatherEquipData[vo.id] = vo;
        }
        HKGatherEquipWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGatherEquipWindow>(HKUIDefine.WindowType.GatherEquipWindow, false);
        if (null != window)
            window.RefreshData();
    }
}
