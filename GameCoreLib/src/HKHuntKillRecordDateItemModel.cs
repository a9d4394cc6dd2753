/// <summary>
/// 猎杀战绩里的一个日期
/// </summary>
public class HKHuntKillRecordDateItemModel
{
    public int id;
    public string dateStr;
}
