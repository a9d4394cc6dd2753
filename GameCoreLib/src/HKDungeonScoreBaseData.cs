/// <summary>
/// 地牢积分排行的一条.
/// </summary>
public class HKDungeonScoreBaseData
{
    public int playerId; //玩家id
}
