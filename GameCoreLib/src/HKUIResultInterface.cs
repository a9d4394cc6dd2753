/// <summary>
/// 结算窗口里一种结算内容(如试炼之地结算)的标记接口
/// </summary>
public interface HKUIResultInterface
{
}
