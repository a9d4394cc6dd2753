/// <summary>
/// 服务器列表与当前选中的服务器
/// </summary>
public class HKServerInfoManager : HKSingletonMonoBehaviour<HKServerInfoManager>
{
    /// <summary>
    /// 当前进入的服务器
    /// </summary>
    public HKServerInfo currServerInfo;
}
