/// <summary>
/// 连充豪礼定义
/// </summary>
public class HKLianChongHaoLiDefine
{
    /// <summary>
    /// Members count from 0 in declared order, so reordering changes every stored or compared int.
    /// </summary>
    public enum LianChongState
    {
        NotReached,
        Recharge,
        Receive,
        AlreadyReceived,
    }
}
