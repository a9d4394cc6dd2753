/// <summary>
/// Sprite names of the UI icons. The atlases are not in the repo. A named icon is its field name;
/// the element icons are the names the code gives them (SoulWeakenWindowData); the other icons
/// are named nowhere in the code, so they give no sprite name (empty) until the atlases come.
/// </summary>
public class HKIconDefine
{
    public static string Something_tip = "Something_tip";
    public static string chat_main_open = "chat_main_open";
    public static string chat_main_close = "chat_main_close";
    public static string chat_main_fujian = "chat_main_fujian";
    public static string city_menu_bottom_right_button_icon_show = "city_menu_bottom_right_button_icon_show";
    public static string city_menu_bottom_right_button_icon_hide = "city_menu_bottom_right_button_icon_hide";

    // The element icons, as SoulWeakenWindowData names them for the player states.
    private static readonly System.Collections.Generic.Dictionary<HKSpriteDefine.HKElementDefine, string> elementIcons = new System.Collections.Generic.Dictionary<HKSpriteDefine.HKElementDefine, string>
    {
        { HKSpriteDefine.HKElementDefine.ICE, "Icon_Element01" },
        { HKSpriteDefine.HKElementDefine.FIRE, "Icon_Element02" },
        { HKSpriteDefine.HKElementDefine.LIGHT, "Icon_Element03" },
        { HKSpriteDefine.HKElementDefine.WIND, "Icon_Element04" },
        { HKSpriteDefine.HKElementDefine.THUNDER, "Icon_Element05" },
        { HKSpriteDefine.HKElementDefine.POISON, "Icon_Element06" },
    };

    /// <summary>
    /// Round head icon of an occupation.
    /// </summary>
    public static string getHeadIconByOcc(int _occ)
    {
        return string.Empty;
    }

    /// <summary>
    /// Square head icon of an occupation.
    /// </summary>
    public static string getRectHeadIconByOcc(int _occ)
    {
        return string.Empty;
    }

    /// <summary>
    /// The element's icon; empty for no element.
    /// </summary>
    public static string GetIconNameByElement(HKSpriteDefine.HKElementDefine _element)
    {
        string icon;
        return elementIcons.TryGetValue(_element, out icon) ? icon : string.Empty;
    }

    /// <summary>
    /// The element's grey icon (named nowhere in the code).
    /// </summary>
    public static string GetGrayIconNameByElment(HKSpriteDefine.HKElementDefine _element)
    {
        return string.Empty;
    }

    /// <summary>
    /// Frame of an item quality.
    /// </summary>
    public static string GetQualityImage(int _quality)
    {
        return string.Empty;
    }

    public static string GetQualityJuexingImage(int _grade)
    {
        return string.Empty;
    }

    public static string GetQualityLight(int _grade)
    {
        return string.Empty;
    }

    public static string GetMercenGradeIcon(int _grade)
    {
        return string.Empty;
    }

    public static string GetMercenGradeKuang(int _grade)
    {
        return string.Empty;
    }

    /// <summary>
    /// Icon of the currency a price is paid in.
    /// </summary>
    public static string GetPayTypeIcon(int _payType)
    {
        return string.Empty;
    }

    /// <summary>
    /// Empty-slot icon of an equipment position.
    /// </summary>
    public static string GetEquipPositionIcon(HKItemDefine.装备部位 _pos)
    {
        return string.Empty;
    }
}
