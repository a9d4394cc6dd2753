/// <summary>
/// Sprite names of the UI icons. The atlases are not in the repo: the names here follow one
/// pattern a kind of icon (a guess) and must match the atlases they are looked up in.
/// </summary>
public class HKIconDefine
{
    public static string Something_tip = "Something_tip";
    public static string chat_main_open = "chat_main_open";
    public static string chat_main_close = "chat_main_close";
    public static string chat_main_fujian = "chat_main_fujian";
    public static string city_menu_bottom_right_button_icon_show = "city_menu_bottom_right_button_icon_show";
    public static string city_menu_bottom_right_button_icon_hide = "city_menu_bottom_right_button_icon_hide";

    /// <summary>
    /// Round head icon of an occupation.
    /// </summary>
    public static string getHeadIconByOcc(int _occ)
    {
        return "head_" + _occ;
    }

    /// <summary>
    /// Square head icon of an occupation.
    /// </summary>
    public static string getRectHeadIconByOcc(int _occ)
    {
        return "head_rect_" + _occ;
    }

    public static string GetIconNameByElement(HKSpriteDefine.HKElementDefine _element)
    {
        return "element_" + _element.ToString().ToLower();
    }

    public static string GetGrayIconNameByElment(HKSpriteDefine.HKElementDefine _element)
    {
        return GetIconNameByElement(_element) + "_gray";
    }

    /// <summary>
    /// Frame of an item quality.
    /// </summary>
    public static string GetQualityImage(int _quality)
    {
        return "quality_" + _quality;
    }

    public static string GetQualityJuexingImage(int _grade)
    {
        return "quality_juexing_" + _grade;
    }

    public static string GetQualityLight(int _grade)
    {
        return "quality_light_" + _grade;
    }

    public static string GetMercenGradeIcon(int _grade)
    {
        return "mercen_grade_" + _grade;
    }

    public static string GetMercenGradeKuang(int _grade)
    {
        return "mercen_grade_kuang_" + _grade;
    }

    /// <summary>
    /// Icon of the currency a price is paid in.
    /// </summary>
    public static string GetPayTypeIcon(int _payType)
    {
        return "pay_type_" + _payType;
    }

    /// <summary>
    /// Empty-slot icon of an equipment position.
    /// </summary>
    public static string GetEquipPositionIcon(HKItemDefine.装备部位 _pos)
    {
        return "equip_pos_" + (int)_pos;
    }
}
