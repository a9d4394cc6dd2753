/// <summary>
/// 取消猎杀匹配(the reply to HuntKillCancelMatch): my matching ends and the tip closes. No fields
/// (a guess).
/// </summary>
public class C101362_HuntKillCancelMatch_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().HuntKillMyCancelMatch();
        HKUIHuntKillWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIHuntKillWindow>(HKUIDefine.WindowType.HuntKillWindow);
        if (window != null)
        {
            window.matchTip.OnClose();
        }
    }
}
