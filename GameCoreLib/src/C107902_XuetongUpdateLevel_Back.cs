/// <summary>
/// 血统升级返回: the node's new state. The code names no field order: read in the order of
/// HKXuetongDataManager.SetXuetongData's parameters, big type and position as the bytes
/// RequestXuetongUpdateLevel sends, then the level (short, a guess), unlocked and reached (bools).
/// </summary>
public class C107902_XuetongUpdateLevel_Back
{
    public static void parseData()
    {
        int bigType = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int posIndex = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int level = VelbeLio.HKNetWorkMessageBack.ReadShort();
        bool unlock = VelbeLio.HKNetWorkMessageBack.ReadBool();
        bool isReach = VelbeLio.HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().SetXuetongData(bigType, posIndex, level, unlock, isReach);
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.XuetongUpdateView, null);
    }
}
