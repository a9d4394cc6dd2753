/// <summary>
/// Item grade colours, by grade (1 to 6). ToItemGradeColor takes a member's name without its first
/// character as the colour code, so each name is one letter followed by the hex code; the codes
/// are HKFontColorDefine's quality colours (H_Quality_1 to H_Quality_6).
/// </summary>
public enum HKI18Colors
{
    Cffffff = 1, // 白
    C2CFF44 = 2, // 绿
    C1482FF = 3, // 蓝
    CE92CFF = 4, // 紫
    CFF872C = 5, // 橙
    CFF342C = 6, // 红
}
