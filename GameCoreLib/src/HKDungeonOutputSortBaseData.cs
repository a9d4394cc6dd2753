/// <summary>
/// 地牢产出排行的一条.
/// </summary>
public class HKDungeonOutputSortBaseData
{
    public int playerId; //玩家id

    public int toDaySort; //今日排名
}
