using GameCoreLib;

public class HKRequestOfIap
{
    /// <summary>
    /// Static entry point for a purchase request named by a product string.
    /// The product string is "<goods id>_<count>" (HKShopBuyItemTips); the goods are bought from
    /// the shop the buy tip was opened for (HKShopManager.shopType) and paid on the server, which
    /// answers with the goods' remaining count (C101803_ShopBuyProduct_Back). The command id 101803
    /// and the field order (shop type, goods id, count) are a guess: no code names them.
    /// </summary>
    public static void RequestBuyProduct(string _productStr)
    {
        string[] parts = _productStr.Split('_');
        int id = int.Parse(parts[0]);
        int num = int.Parse(parts[1]);
        HKRequestManager.getInstance().SendParams(101803, (byte)HKSingletonMonoBehaviour<HKShopManager>.GetInstance().shopType, id, num);
    }
}
