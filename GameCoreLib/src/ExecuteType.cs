/// <summary>
/// 对一个窗口执行的操作。代码里没有用到具体成员，成员是猜的（打开、关闭）。
/// </summary>
public enum ExecuteType
{
    Open,
    Close,
}
