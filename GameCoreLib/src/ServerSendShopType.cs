/// <summary>
/// 服务器发来的商店类型
/// </summary>
public class ServerSendShopType
{
    public enum ShopType
    {
        // Compared with the shop type the server sends; the numbers are a guess.
        GuildShop = 1,
        LevelPackage = 2,
        MonthPackage = 3,
    }
}
