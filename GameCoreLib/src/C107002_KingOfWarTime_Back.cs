using CatLib;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 王者纷争计时(the reply to ReqKingOfWarTime): the phase (byte, 王者纷争计时阶段) and its seconds
/// left, in the order of SetCountDown's parameters (a guess).
/// </summary>
public class C107002_KingOfWarTime_Back
{
    public static void parseData()
    {
        ReadCountDown();
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_KingOfWar_Time_Back_Event, null);
    }

    /// <summary>The phase byte and its seconds left, handed to SetCountDown.</summary>
    public static void ReadCountDown()
    {
        HKCustomDefine.王者纷争计时阶段 type = (HKCustomDefine.王者纷争计时阶段)HKNetWorkMessageBack.ReadByte();
        int time = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().SetCountDown(type, time);
    }
}
