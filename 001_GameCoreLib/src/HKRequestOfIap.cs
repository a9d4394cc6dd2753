using GameCoreLib;

public class HKRequestOfIap
{
    /// <summary>
    /// Static entry point for a purchase request named by a product string.
    /// </summary>
    public static void RequestBuyProduct(string _productStr)
    {
    }
}
