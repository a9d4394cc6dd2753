using VelbeLio;

/// <summary>
/// 超级特权信息返回 (RequestSuperTequanInfo): a count, then each privilege in the order of
/// HKSuperTequanDataManager.SetSuperTequanData's parameters (id, permanent, days left, claimed
/// today); the count's width and the layout are a guess.
/// </summary>
public class C107601_SuperTequanInfo_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            ReadOne();
        }
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventRefersh_SuperTequanView);
        HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().RefershSuperTequanBtnRedDot();
    }

    /// <summary>
    /// One privilege, as 107601 and 107602 send it.
    /// </summary>
    public static void ReadOne()
    {
        int _tequanId = HKNetWorkMessageBack.ReadInt();
        bool _isYongjiu = HKNetWorkMessageBack.ReadBool();
        byte _lastDays = HKNetWorkMessageBack.ReadByte();
        bool _isReceived = HKNetWorkMessageBack.ReadBool();
        HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().SetSuperTequanData(_tequanId, _isYongjiu, _lastDays, _isReceived);
    }
}
