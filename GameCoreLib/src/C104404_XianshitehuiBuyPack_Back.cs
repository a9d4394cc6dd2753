using VelbeLio;

/// <summary>
/// 限时特惠打包购买返回 (ReqXianshitehuiBuyPack): the type id bought, as the request sends it (a
/// guess); the open window marks every item of it bought.
/// </summary>
public class C104404_XianshitehuiBuyPack_Back
{
    public static void parseData()
    {
        int _typeId = HKNetWorkMessageBack.ReadInt();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.XianshitehuiWindow))
        {
            ui.GetWindow<HKUIXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow, false).SetRightItemBuyOverForPackBuy();
        }
    }
}
