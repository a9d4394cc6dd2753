/// <summary>
/// 福利里的一项奖励及其进度(服务器发来)
/// </summary>
public class HKWelfareData
{
    public int id;
    public int welfare_type;
    /// <summary>
    /// 进度的类型；3为在线时长(进度是秒数，随时间增长)
    /// </summary>
    public int style;
    /// <summary>
    /// 领奖要达到的进度
    /// </summary>
    public long value;
    /// <summary>
    /// 收到时的进度
    /// </summary>
    public long Progress;
    /// <summary>
    /// 收到进度时的Time.time
    /// </summary>
    public float timeMark;
    /// <summary>
    /// 已领取
    /// </summary>
    public bool isComplete;

    /// <summary>
    /// 进度已达到、还没领取
    /// </summary>
    public bool canGetReward()
    {
        return !isComplete && Progress >= value;
    }
}
