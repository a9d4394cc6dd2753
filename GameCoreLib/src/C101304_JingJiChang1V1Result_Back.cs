using VelbeLio;

/// <summary>
/// 1V1战斗结算(the reply to tellFightResultJingJiChang1V1): opens the result window with the
/// settlement. The code names no field order: they are read in the order of HK1V1JiesuanInfo's
/// constructor parameters (a guess); state 0 lost, 1 draw, 2 won.
/// </summary>
public class C101304_JingJiChang1V1Result_Back
{
    public static void parseData()
    {
        string role1Name = HKNetWorkMessageBack.ReadString();
        float role1Hp = HKNetWorkMessageBack.ReadFloat();
        string role2Name = HKNetWorkMessageBack.ReadString();
        float role2Hp = HKNetWorkMessageBack.ReadFloat();
        string time = HKNetWorkMessageBack.ReadString();
        int h = HKNetWorkMessageBack.ReadInt();
        int i = HKNetWorkMessageBack.ReadInt();
        int jifen = HKNetWorkMessageBack.ReadInt();
        int state = HKNetWorkMessageBack.ReadByte();
        int seasonPoints = HKNetWorkMessageBack.ReadInt();
        HK1V1JiesuanInfo info = new HK1V1JiesuanInfo(role1Name, role1Hp, role2Name, role2Hp, time, h, i, jifen, state, seasonPoints);
        HK1V1JiesuanWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HK1V1JiesuanWindow>(HKUIDefine.WindowType.Jingjichang1V1JJiesuanWindow);
        if (window != null)
        {
            window.SetData(info);
        }
    }
}
