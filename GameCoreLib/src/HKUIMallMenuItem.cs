/// <summary>
/// 商城窗口的一个商店页签
/// </summary>
public class HKUIMallMenuItem : HKUIMenuItem
{
    /// <summary>
    /// 页签对应的商店
    /// </summary>
    public HKMallDefine.MallType mallType;
}
