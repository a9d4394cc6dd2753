/// <summary>
/// 一个福利/活动页签的状态(服务器发来)
/// </summary>
public class HKActivityData
{
    /// <summary>
    /// 福利/活动的类型(welfare_type)
    /// </summary>
    public int welfare_type;
    /// <summary>
    /// 所在的分栏:1福利，2返利，3下载资源
    /// </summary>
    public int type;
    /// <summary>
    /// 页签是否显示提示(红点)
    /// </summary>
    public bool showTip;
}
