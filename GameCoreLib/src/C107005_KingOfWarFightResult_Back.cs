using VelbeLio;

/// <summary>
/// 王者纷争战斗结果(pushed at the end of the war or on death; the id is a guess): the result (byte,
/// 王者纷争战斗结果) and the killer's message, which the result window shows.
/// </summary>
public class C107005_KingOfWarFightResult_Back
{
    public static void parseData()
    {
        HKCustomDefine.王者纷争战斗结果 result = (HKCustomDefine.王者纷争战斗结果)HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKKingOfWarDataManager>.GetInstance().last_killer_msg = HKNetWorkMessageBack.ReadString();
        HKKingOfWarFightResultWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKKingOfWarFightResultWindow>(HKUIDefine.WindowType.KingOfWarFightResultWindow);
        if (window != null)
        {
            window.ShowUI(result);
        }
    }
}
