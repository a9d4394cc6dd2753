using VelbeLio;

/// <summary>
/// 限时特惠单购返回 (ReqXianshitehuiBuyItem): the type id and the item id bought, in the request's
/// order (a guess); the open window marks the item bought.
/// </summary>
public class C104403_XianshitehuiBuyItem_Back
{
    public static void parseData()
    {
        int _typeId = HKNetWorkMessageBack.ReadInt();
        int _itemId = HKNetWorkMessageBack.ReadInt();
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (ui.IsOpen(HKUIDefine.WindowType.XianshitehuiWindow))
        {
            ui.GetWindow<HKUIXianshitehuiWindow>(HKUIDefine.WindowType.XianshitehuiWindow, false).SetRightItemBuyOver(_itemId);
        }
    }
}
