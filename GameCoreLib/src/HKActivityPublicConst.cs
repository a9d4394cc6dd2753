/// <summary>
/// 活动公共常量
/// </summary>
public class HKActivityPublicConst
{
    /// <summary>
    /// 活动id，转成int后查询活动数据
    /// </summary>
    public enum ActivityID
    {
        // The ids are a guess.
        RuinsAcivity = 1,
        ArbiterActivity = 2,
    }
}
