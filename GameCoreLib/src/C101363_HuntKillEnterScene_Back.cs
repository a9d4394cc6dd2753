using VelbeLio;

/// <summary>
/// 进入猎杀战场(the reply to HuntKillEnterScene, sent by the Bloody Land scene): the seconds the
/// battlefield has run (xuexingLastTime, a guess), from which the manager shows its minutes left.
/// </summary>
public class C101363_HuntKillEnterScene_Back
{
    public static void parseData()
    {
        HKHuntKillManager manager = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance();
        manager.xuexingLastTime = HKNetWorkMessageBack.ReadInt();
        manager.SetXueXingMainTainMinute();
    }
}
