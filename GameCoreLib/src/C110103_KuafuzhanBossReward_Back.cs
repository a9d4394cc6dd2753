using VelbeLio;

/// <summary>
/// 外敌宝箱状态(the reply to RequestBossRewardReceive, and sent when the state changes): the chest
/// type reached (byte, BossRewardType) and whether it was received, in the order of
/// SetBossRewardServerModel's parameters (a guess).
/// </summary>
public class C110103_KuafuzhanBossReward_Back
{
    public static void parseData()
    {
        int type = HKNetWorkMessageBack.ReadByte();
        bool isReceived = HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().SetBossRewardServerModel(type, isReceived);
        HKUIKuafuzhanBossRewardWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIKuafuzhanBossRewardWindow>(HKUIDefine.WindowType.KuafuzhanBossRewardWindow);
        if (window != null)
        {
            window.ChangeBtnState();
        }
    }
}
