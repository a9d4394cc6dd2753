/// <summary>
/// 爵位商店购买返回: the item and count bought (as PeeragRequestBuyShopItem sends them), then the
/// peerage coins left (HKPeeragDataManager.JueweiBi). The code names no field order; int widths are a
/// guess.
/// </summary>
public class C103405_PeeragBuyShopItem_Back
{
    public static void parseData()
    {
        int shopItemId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int num = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int jueweiBi = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKDebug.Log("103405 back ==> id : " + shopItemId + ", num : " + num + ", jueweiBi : " + jueweiBi);
        HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().JueweiBi = jueweiBi;
        HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_PeeragWay, null);
    }
}
