/// <summary>
/// 退出倒计时(the reply to HKRequestReviveManager.RequestExitCountdown, the fight windows'
/// return-to-city button): the exit countdown opens, and at its end the hero leaves the scene
/// (HKUIEventTypeDefine.LeaveSceneImmediately). No fields; the id 100927 is a guess (a free id of
/// the revive group, as the request's).
/// </summary>
public class C100927_ExitCountdown_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ExitCountdownWindow);
    }
}
