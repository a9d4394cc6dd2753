/*
 * Holds the game's named hex color strings and turns them into Unity colors and bracketed
 * color-tag markup for UI text. Init must run first: it fills the window colors and two parallel
 * seven-entry quality lists, one of Color and one of hex, in the same order. The quality lookups
 * read those lists, and the extension methods and ColoringByQuality build on them. Chat channels
 * and cost labels pick hex strings directly, so they do not depend on Init.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// 存放颜色常量静态类
/// </summary>
public static class HKFontColorDefine
{
    //C 为color
    //H 为hex

    // 常用颜色.
    public static Color C_Window_Title;
    /// <summary>
    /// These stay at the default Color value until Init assigns them.
    /// </summary>
    public static Color C_Window_Tab_Normal;
    public static Color C_Window_Tab_Selected;

    // 品质颜色.
    public static List<Color> QualityRGBColorList;
    /// <summary>
    /// Index i holds the same color as QualityRGBColorList[i], so quality q maps to index q-1 in
    /// both lists.
    /// </summary>
    public static List<string> QualityHexColorList;

    //---------------------------
    // 常用Hex颜色值   -----------
    public static string H_FFE899 = "FFE899"; //泥金 文字
    public static string H_28E299 = "28E299";
    public static string H_E1E295 = "E1E295";
    public static string H_69D5E0 = "69D5E0";
    public static string H_FF0066 = "FF0066";
    public static string H_EBA6E5 = "EBA6E5";
    public static string H_FFFFFF = "FFFFFF";
    public static string H_00ffff = "00ffff";
    public static string H_0099FF = "0099FF";

    public static string H_E9E5B9 = "E9E5B9";
    public static string H_978156 = "978156";
    public static string H_99ADE5 = "99ADE5";
    public static string H_4A5C87 = "4A5C87";
    public static string H_C7E9EF = "C7E9EF";
    public static string H_161820 = "161820";

    public static string H_D53448 = "D53448";
    public static string H_1ECD9B = "1ECD9B";

    public static string H_7fff00 = "ffffff"; // 怒气栏挡板.

    //品质颜色.
    public static string H_Quality_1 = "ffffff"; //白
    public static string H_Quality_2 = "2CFF44"; //绿
    public static string H_Quality_3 = "1482FF"; //蓝
    public static string H_Quality_4 = "E92CFF"; //紫
    public static string H_Quality_5 = "FF872C"; //橙
    public static string H_Quality_6 = "FF342C";   //红
    public static string H_Quality_7 = "FFFC59";   //金


    /// <summary>
    /// Rebuilding the lists on each call keeps them at exactly seven entries, even if Init runs
    /// more than once.
    /// </summary>
    public static void Init()
    {
        //常用窗口内颜色.
        C_Window_Title = ToRGBColor(H_E9E5B9);
        C_Window_Tab_Normal = ToRGBColor(H_99ADE5);
        C_Window_Tab_Selected = ToRGBColor(H_E9E5B9);

        //品质颜色
        QualityRGBColorList = new List<Color>();
        QualityRGBColorList.Add(ToRGBColor(H_Quality_1));
        QualityRGBColorList.Add(ToRGBColor(H_Quality_2));
        QualityRGBColorList.Add(ToRGBColor(H_Quality_3));
        QualityRGBColorList.Add(ToRGBColor(H_Quality_4));
        QualityRGBColorList.Add(ToRGBColor(H_Quality_5));
        QualityRGBColorList.Add(ToRGBColor(H_Quality_6));
        QualityRGBColorList.Add(ToRGBColor(H_Quality_7));

        QualityHexColorList = new List<string>();
        QualityHexColorList.Add(H_Quality_1);
        QualityHexColorList.Add(H_Quality_2);
        QualityHexColorList.Add(H_Quality_3);
        QualityHexColorList.Add(H_Quality_4);
        QualityHexColorList.Add(H_Quality_5);
        QualityHexColorList.Add(H_Quality_6);
        QualityHexColorList.Add(H_Quality_7);
    }

    /// <summary>
    /// 聊天频道与颜色状态所对应.
    /// </summary>
    public static string GetChatColorByChannel(HKSocialDefine.ChatChannel channel)
    {
        // Any channel not listed here, including values added to the enum later, falls back to the
        // light blue 99ADE5.
        switch (channel)
        {
            case HKSocialDefine.ChatChannel.SysNotice: return H_FF0066;
            case HKSocialDefine.ChatChannel.WorldChat: return H_E1E295;
            case HKSocialDefine.ChatChannel.GuildChat: return H_28E299;
            case HKSocialDefine.ChatChannel.TeamChat: return H_69D5E0;
            case HKSocialDefine.ChatChannel.Private: return H_EBA6E5;
            default: return H_99ADE5;
        }
    }

    /// <summary>
    /// 针对扣除材料显示的通用颜色.
    /// </summary>
    public static string SetExpendLabel(float needNum, float hasNum,
        bool auto_fmt = true,
        string fmt_str = "[{0}]{1}/{2}[-]")
    {
        //默认情况下够则绿色，不够则红色.
        var res = string.Empty;
        // The red color is chosen only when strictly more is needed than owned, so need 5 with has
        // 5 counts as enough. Need 5 with has 3 gives "[D53448]…3…/…5…[-]" in the default format.
        var color = needNum > hasNum ? H_D53448 : H_1ECD9B;
        // Both values are cast to int before formatting, so fractions are cut off. Format slot {0}
        // takes the color, {1} the owned amount and {2} the needed amount.
        if (auto_fmt)
        { res = string.Format(fmt_str, color, HKNumberUtil.CurrencyDisplayRules((int)hasNum), HKNumberUtil.CurrencyDisplayRules((int)needNum)); }
        else
        { res = string.Format(fmt_str, color, hasNum, needNum); }
        return res;
    }

    /// <summary>
    /// 获得指定颜色.
    /// </summary>
    public static Color ToColor_Quality(this int _quality)
    {
        return GetQualityColorRGB(_quality);
    }

    public static Color GetQualityColorRGB(int quality)
    {
        // If Init has not run, this logs an error and parses white on the spot instead of indexing
        // a null list.
        if (QualityRGBColorList == null || QualityRGBColorList.Count == 0)
        {
            HKDebug.Error("颜色定义未初始化. 检查!!", "HKDEBUG");
            return ToRGBColor(H_Quality_1);
        }
        if (quality <= 0)
        {
            HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
            return QualityRGBColorList[0];
        }
        // Quality 3 reads index 2, which is "1482FF". Any quality of 7 or above falls through to
        // the last entry, so unknown high tiers show as gold.
        if (quality < QualityRGBColorList.Count)
        { return QualityRGBColorList[quality - 1]; }
        return QualityRGBColorList[QualityRGBColorList.Count - 1];
    }

    /// <summary>
    /// Mirrors GetQualityColorRGB step by step, so the hex and RGB results for the same quality
    /// stay in step.
    /// </summary>
    public static string GetQualityColorHex(int quality)
    {
        if (QualityHexColorList == null || QualityHexColorList.Count == 0)
        {
            HKDebug.Error("颜色定义未初始化. 检查!!", "HKDEBUG");
            return H_Quality_1;
        }
        if (quality <= 0)
        {
            HKDebug.Error("物品品质配置出错 检查!!", "HKDEBUG");
            return QualityHexColorList[0];
        }
        if (quality < QualityHexColorList.Count)
        { return QualityHexColorList[quality - 1]; }
        return QualityHexColorList[QualityHexColorList.Count - 1];
    }

    /// <summary>
    /// 常用根据品阶转颜色.
    /// </summary>
    public static string ToString_Quality(this string _str, int _quality)
    {
        // Colors any string by tier, for example "Sword".ToString_Quality(2) becomes
        // "[2CFF44]Sword[-]".
        return ColoringByQuality(_str, _quality);
    }

    public static string ToString_Quality(this int _quality)
    {
        return GetQualityColorHex(_quality);
    }

    public static string ColoringByQuality(string str, int quality)
    {
        // The [-] closes the color tag that the leading [hex] opens.
        return string.Format("[{0}]{1}[-]", GetQualityColorHex(quality), str);
    }

    public static Color ToRGBColor(string strHxColor)
    {
        try
        {
            if (string.IsNullOrEmpty(strHxColor)) { return Color.black; }

            // Only the first six characters are read, so anything after RRGGBB is ignored. A
            // shorter string makes Substring throw, and the catch turns that into black.
            string strR = strHxColor.Substring(0, 2);
            string strG = strHxColor.Substring(2, 2);
            string strB = strHxColor.Substring(4, 2);

            // Each pair is parsed as base 16 and scaled to 0..1; "E9" becomes 233/255 ≈ 0.914.
            // Alpha is left at the constructor's default.
            return new Color(Convert.ToInt32(strR, 16) / 255.0f, Convert.ToInt32(strG, 16) / 255.0f, Convert.ToInt32(strB, 16) / 255.0f);
        }
        catch
        {
            return Color.black;
        }
    }

    private static string ToHexColor(Color color)
    {
        // Channels are clamped before scaling, so 1.2 becomes 255, written as "FF". X2 pads values
        // below 16 with a leading zero, so 10 becomes "0A".
        string strR = Mathf.RoundToInt(Mathf.Clamp01(color.r) * 255f).ToString("X2");
        string strG = Mathf.RoundToInt(Mathf.Clamp01(color.g) * 255f).ToString("X2");
        string strB = Mathf.RoundToInt(Mathf.Clamp01(color.b) * 255f).ToString("X2");

        string HexColor = strR + strG + strB;

        return HexColor.ToUpper();
    }
}
