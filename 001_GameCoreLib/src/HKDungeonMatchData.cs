/// <summary>
/// 地牢匹配信息: the match record HKDungeonNetData keeps between matches. The callers only create
/// and drop it, so it holds nothing yet.
/// </summary>
public class HKDungeonMatchData
{
}
