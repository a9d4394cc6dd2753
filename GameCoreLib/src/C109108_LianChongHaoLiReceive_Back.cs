using VelbeLio;

/// <summary>
/// 精彩活动连充豪礼领取返回 (HKLianChongHaoLiDataManager.ReceiveBack): the claimed row's id (int).
/// The code has no claim request for these rows; the id 109108 and the layout are guesses.
/// </summary>
public class C109108_LianChongHaoLiReceive_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance().ReceiveBack(HKNetWorkMessageBack.ReadInt());
        C109107_LianChongHaoLiData_Back.Refresh();
    }
}
