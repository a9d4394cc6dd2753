/// <summary>
/// 猎杀排行里的一行
/// </summary>
public class HKHuntKillItemModel
{
    public int ranking;
    public string name;
    public int job;
    public int level;
    public int killNum;
    /// <summary>
    /// 猎杀积分
    /// </summary>
    public int huntIntegral;
    /// <summary>
    /// 排行类型:为2时显示荣誉和积分
    /// </summary>
    public int type;
    public int honor;
    public int integral;
}
