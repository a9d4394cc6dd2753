using VelbeLio;

/// <summary>
/// 擂台赛信息(the reply to reqLeiTaiSaiInfo), read in the order of LeiTaiSaiInfo's fields (a
/// guess): open (byte), seconds left, joined (byte), points, place, then a short count of ranking
/// rows (RankIngInfo has no fields, so a row carries none). Kept in HKLeiTaiSaiData and shown by
/// the ring window.
/// </summary>
public class C101325_LeiTaiSaiInfo_Back
{
    public static void parseData()
    {
        LeiTaiSaiInfo info = new LeiTaiSaiInfo();
        info.isOpen = HKNetWorkMessageBack.ReadByte();
        info.surplusTime = HKNetWorkMessageBack.ReadInt();
        info.isJoin = HKNetWorkMessageBack.ReadByte();
        info.integral = HKNetWorkMessageBack.ReadInt();
        info.rankIng = HKNetWorkMessageBack.ReadInt();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            info.list.Add(new RankIngInfo());
        }
        HKLeiTaiSaiData.isOpen = info.isOpen == 1;
        HKLeiTaiSaiData.openTime = info.surplusTime;
        HKLeiTaiSaiData.isBaoMing = info.isJoin == 1;
        HKLeiTaiSaiData.titleIntegral = info.integral;
        HKLeiTaiSaiData.currPaiMing = info.rankIng;
        RefreshWindow();
    }

    /// <summary>Shows the ring state in the ring window, when it is open.</summary>
    public static void RefreshWindow()
    {
        HKUILeiTaiSaiFunBenWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUILeiTaiSaiFunBenWindow>(HKUIDefine.WindowType.LeiTaiSaiFunBenWindow);
        if (window != null)
        {
            window.Refresh();
        }
    }
}
