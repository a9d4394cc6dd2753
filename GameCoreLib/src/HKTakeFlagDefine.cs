/*
 * Constants and lookups for flags: the power-type enum, the model path and folder, and two switch
 * tables that map each power type to a model id and to an effect path.
 */
using XLua;

public class HKTakeFlagDefine
{
    /// <summary>
    /// 战旗的状态枚举
    /// </summary>
    public enum flagPowerType
    {
        /// <summary>
        /// none is 0, so Blue is 1 and Red is 2.
        /// </summary>
        none = 0,
        Blue,
        Red,
    }

    /// <summary>
    /// 模型预制的资源ID - 额外提供加载路径
    /// </summary>
    public static string avatarId = "HKSprite/HKSceneItem/TakeFlagModelObj";

    /// <summary>
    /// 模型预制的资源路径
    /// </summary>
    public static string flagModelPath = "HKSprite/HKSceneItem/";

    /// <summary>
    /// 获取战旗权限的 对应模型
    /// </summary>
    public static string GetFlagPowerModelAvatarId(HKTakeFlagDefine.flagPowerType _type)
    {
        // Each named power type has a model, including none; any value outside the enum falls to
        // default and returns an empty string.
        switch (_type)
        {
            case HKTakeFlagDefine.flagPowerType.none:
            {
                return "FX_EVN_Com_Item_Qizhi_ZL";
            }

            default:
            {
                return string.Empty;
            }

            case HKTakeFlagDefine.flagPowerType.Blue:
            {
                return "FX_EVN_Com_Item_Qizhi_Blue_M";
            }

            case HKTakeFlagDefine.flagPowerType.Red:
            {
                return "FX_EVN_Com_Item_Qizhi_Red_M";
            }
        }
    }

    /// <summary>
    /// 获取战旗权限的 对应特效
    /// </summary>
    public static string GetFlagPowerEffect(HKTakeFlagDefine.flagPowerType _type)
    {
        // Only Blue and Red have an effect; none and any other value return empty, which SetEffect
        // treats as no effect.
        switch (_type)
        {
            case HKTakeFlagDefine.flagPowerType.Blue:
            {
                return "FX/CH/COM/FX_EVN_Com_Item_Qizhi_Blue_SJ";
            }

            case HKTakeFlagDefine.flagPowerType.Red:
            {
                return "FX/CH/COM/FX_EVN_Com_Item_Qizhi_Red_SJ";
            }

            default:
            {
                return string.Empty;
            }
        }
    }
}
