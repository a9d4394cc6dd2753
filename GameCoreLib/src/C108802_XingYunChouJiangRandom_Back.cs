using VelbeLio;

/// <summary>
/// 幸运抽奖 - 抽中的奖品(reqXingYunChouJiangRandom的回复)
/// -----------协议内容--------------
/// 1	Int 	奖品id(lottery_lucky表id)
/// 2	Int 	已抽次数
/// The code names no field order: the prize id is what the window's event takes, then the count
/// of HKWonderfulActivityDataManager (a guess).
/// </summary>
public class C108802_XingYunChouJiangRandom_Back
{
    public static void parseData()
    {
        int _id = HKNetWorkMessageBack.ReadInt();
        HKWonderfulActivityDataManager.GetInstance().ChouJiang_Count = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Global_XingYunChouJiang_Random_Begin_Back_Event, _id);
    }
}
