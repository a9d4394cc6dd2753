/// <summary>
/// 擂台赛排行的一行；没有文件读它的字段
/// </summary>
public class RankIngInfo
{
}
