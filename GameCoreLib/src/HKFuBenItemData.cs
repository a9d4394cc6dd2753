/// <summary>
/// 一个副本关卡和玩家在其中的进度
/// </summary>
public class HKFuBenItemData
{
    public table_instance_model MTableInstanceData;
    public bool isPass;
    /// <summary>
    /// 最好的星数
    /// </summary>
    public int star;
    /// <summary>
    /// 今天进入的次数
    /// </summary>
    public int enterNum;
}
