/// <summary>
/// The UI atlases icons are looked up in. Each entry lists the atlases of one kind, searched in
/// order. The atlas assets are not in the repo; their names here are the field names.
/// </summary>
public class HKAtlasDefine
{
    public static string Atlas_Holder = "Atlas_Holder";

    public static string[] ACTIVITY_N = new string[] { "ACTIVITY_N" };
    public static string[] Achieve_ICON_ARR = new string[] { "Achieve_ICON_ARR" };
    public static string[] CITY_ICON_N = new string[] { "CITY_ICON_N" };
    public static string[] COMMON_ICON = new string[] { "COMMON_ICON" };
    public static string[] COMMON_ICON_N = new string[] { "COMMON_ICON_N" };
    public static string[] Dungeon_ICON_N = new string[] { "Dungeon_ICON_N" };
    public static string[] Guild_ICON_N = new string[] { "Guild_ICON_N" };
    public static string[] ITEM_ICON_N = new string[] { "ITEM_ICON_N" };
    public static string[] MALL_N = new string[] { "MALL_N" };
    public static string[] MERCEN_ICON_N = new string[] { "MERCEN_ICON_N" };
    public static string[] Peerag_ICON_N = new string[] { "Peerag_ICON_N" };
    public static string[] SKILL_ICON_New = new string[] { "SKILL_ICON_New" };
    public static string[] Season_N = new string[] { "Season_N" };
    public static string[] ShopItem_ICON_ARR = new string[] { "ShopItem_ICON_ARR" };
    public static string[] Title_ICON_N = new string[] { "Title_ICON_N" };
}
