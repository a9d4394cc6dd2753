/*
 * Wraps strings in bracketed hex color tags of the form [rrggbb]text[-], with the color chosen by
 * fixed choice, a shade flag, an item grade or a player state. Each method first reads its own
 * static XLua DelegateBridge field. When that field is non-null, the call goes to the bridge with
 * the same arguments and the bridge's result is returned as is, so none of the local formatting
 * runs. The methods share no other state and can be called in any order.
 */
using System;

public static class HKI18ColorsExtensions {
    /// <summary>
    /// Each of these nine fields, when non-null, replaces the body of the one method that reads it;
    /// while null, the local formatting below is used.
    /// </summary>
    private static XLua.DelegateBridge __Hotfix0_ToWhiteColor;
    private static XLua.DelegateBridge __Hotfix0_ToBlueColor;
    private static XLua.DelegateBridge __Hotfix0_TocColor;
    private static XLua.DelegateBridge __Hotfix0_ToGreyolor;
    private static XLua.DelegateBridge __Hotfix0_ToRedColor;
    private static XLua.DelegateBridge __Hotfix0_ToGreenColor;
    private static XLua.DelegateBridge __Hotfix0_ToYellowColor;
    private static XLua.DelegateBridge __Hotfix0_ToItemGradeColor;
    private static XLua.DelegateBridge __Hotfix0_GetBianShenNameColor;

    public static string ToWhiteColor(this string _str) {
        XLua.DelegateBridge bridge = __Hotfix0_ToWhiteColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp203(_str);
        }
        return string.Format("[ffffff]{0}[-]", _str);
    }

    public static string ToBlueColor(this string _str, int _high = 0) {
        XLua.DelegateBridge bridge = __Hotfix0_ToBlueColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp271(_str, _high);
        }
        // Only a _high of exactly 1 selects the alternate shade; 0, negative numbers and every
        // other value fall through to the default tag.
        if (_high == 1) {
            return string.Format("[00f6ff]{0}[-]", _str);
        }
        return string.Format("[99ade5]{0}[-]", _str);
    }

    public static string TocColor(this string _str, string color) {
        XLua.DelegateBridge bridge = __Hotfix0_TocColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp371(_str, color);
        }
        // Here color is the format pattern itself rather than a color code, with _str passed as
        // its only argument.
        return FormatHelper.Formatted(color, new object[] { _str });
    }

    public static string ToGreyolor(this string _str) {
        XLua.DelegateBridge bridge = __Hotfix0_ToGreyolor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp203(_str);
        }
        return string.Format("[878a91]{0}[-]", _str);
    }

    public static string ToRedColor(this string _str) {
        XLua.DelegateBridge bridge = __Hotfix0_ToRedColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp203(_str);
        }
        return string.Format("[ff5656]{0}[-]", _str);
    }

    public static string ToGreenColor(this string _str, int _high = 0) {
        XLua.DelegateBridge bridge = __Hotfix0_ToGreenColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp271(_str, _high);
        }
        if (_high == 1) {
            return string.Format("[1ecd9b]{0}[-]", _str);
        }
        return string.Format("[28e299]{0}[-]", _str);
    }

    public static string ToYellowColor(this string _str, int _high = 0) {
        XLua.DelegateBridge bridge = __Hotfix0_ToYellowColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp271(_str, _high);
        }
        if (_high == 1) {
            return string.Format("[ffe899]{0}[-]", _str);
        }
        return string.Format("[e8dec9]{0}[-]", _str);
    }

    public static string ToItemGradeColor(this string _str, int grade) {
        XLua.DelegateBridge bridge = __Hotfix0_ToItemGradeColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp271(_str, grade);
        }
        // Grades outside 1 to 6, including 0 and negatives, return the text unchanged with no tag.
        if (grade <= 0 || grade > 6) {
            return _str;
        }
        HKI18Colors gradeColor = (HKI18Colors)grade;
        // The enum member's name, minus its first character, becomes the color code. If a grade in
        // 1 to 6 has no named member in HKI18Colors, Enum.GetName returns null and Substring
        // throws.
        string colorCode = Enum.GetName(typeof(HKI18Colors), gradeColor).Substring(1);
        string result = FormatHelper.Formatted("[{0}]{1}[-]", new object[] { colorCode, _str });
        return result;
    }

    public static string GetBianShenNameColor(this string _str, HKSpriteDefine.HKPlayerState _state) {
        XLua.DelegateBridge bridge = __Hotfix0_GetBianShenNameColor;
        if (bridge != null) {
            return bridge.__Gen_Delegate_Imp1009(_str, _state);
        }
        // White is kept for any state that no case below matches.
        string format = "[ffffff]{0}[-]";
        switch (_state) {
        case HKSpriteDefine.HKPlayerState.Fire:
            format = "[ff872c]{0}[-]";
            break;
        case HKSpriteDefine.HKPlayerState.Ice:
            format = "[1482ff]{0}[-]";
            break;
        case HKSpriteDefine.HKPlayerState.Light:
            format = "[ffcc59]{0}[-]";
            break;
        case HKSpriteDefine.HKPlayerState.Poison:
            format = "[2cff44]{0}[-]";
            break;
        case HKSpriteDefine.HKPlayerState.Thunder:
            format = "[e92cff]{0}[-]";
            break;
        // Wind and Ice produce the same tag.
        case HKSpriteDefine.HKPlayerState.Wind:
            format = "[1482ff]{0}[-]";
            break;
        }
        return FormatHelper.Formatted(format, new object[] { _str });
    }
}
