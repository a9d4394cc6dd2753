using UnityEngine;

/// <summary>
/// 界面上选中/未选中时用的颜色
/// </summary>
public static class HKUIFontColor
{
    // The values are a guess: the light text colour used across the windows ("c7e9ef") when
    // selected, and the grey the guild list uses for offline members when not.
    public static readonly Color NumColor32 = new Color32(0xC7, 0xE9, 0xEF, 0xFF);
    public static readonly Color GreyWord = new Color(0.529411768f, 0.541176498f, 0.568627477f);
    public static readonly Color GreyPic = new Color(0.529411768f, 0.541176498f, 0.568627477f);
}
