/// <summary>
/// 服务器发来的一个通用材料副本的进度
/// </summary>
public class HKCommonMaterialInstanceServerModel
{
    /// <summary>
    /// 副本活动模板ID
    /// </summary>
    public int activityId;
    /// <summary>
    /// 难度
    /// </summary>
    public int difficulty;
    /// <summary>
    /// 进入次数
    /// </summary>
    public int enterNum;
    /// <summary>
    /// 购买次数
    /// </summary>
    public int buyNum;
}
