/// <summary>
/// 天梯的一条战报；没有文件读它的字段
/// </summary>
public class HKLadderBattleLogVo
{
}
