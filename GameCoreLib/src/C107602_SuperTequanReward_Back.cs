/// <summary>
/// 特权福利领取返回 (RequestSuperTequanReward): the privilege as it is after the claim, laid out
/// as one entry of 107601 (a guess).
/// </summary>
public class C107602_SuperTequanReward_Back
{
    public static void parseData()
    {
        C107601_SuperTequanInfo_Back.ReadOne();
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_SuperTequanView);
        HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().RefershSuperTequanBtnRedDot();
    }
}
