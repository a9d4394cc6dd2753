/// <summary>
/// 客户端发行的地区，决定各地区不同的显示与价格
/// </summary>
public class HKDifferentAreaManager : HKSingletonInst<HKDifferentAreaManager>
{
    /// <summary>
    /// 发行地区，默认是没有特殊规则的地区
    /// </summary>
    public HKDarkTowerDefine.DifferentArea Area { get; set; }
}
