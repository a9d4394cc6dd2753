/// <summary>
/// 物体标签（AllTheTags）的名字
/// </summary>
public static class HKTags
{
    /// <summary>
    /// 佣兵光环特效. The tag's text is taken to be its name.
    /// </summary>
    public const string TAG_FX_MERCEN_HALO = "TAG_FX_MERCEN_HALO";
}
