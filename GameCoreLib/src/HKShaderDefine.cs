/// <summary>
/// 着色器效果的定义
/// </summary>
public class HKShaderDefine
{
    /// <summary>
    /// 精灵身上的着色器效果；ST_BASE是原始材质
    /// </summary>
    public enum HKShaderType
    {
        ST_BASE,
        Hit,
        Rim,
        Hightlight,
        Dissolve,
        Xihun,
    }

    /// <summary>
    /// 全屏特效
    /// </summary>
    public enum HKScreenEffectType
    {
        HKSE_Blur_Radial_Fast,
    }
}
