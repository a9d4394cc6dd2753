/// <summary>
/// 关卡状态。None（还没开始/已清掉）是猜的；代码里用到 Procing（进行中）和 Paurse（暂停）。
/// </summary>
public enum GuanQiaState
{
    None,
    Procing,
    Paurse,
}
