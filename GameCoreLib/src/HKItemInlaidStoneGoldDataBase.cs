/// <summary>
/// 宝石镶嵌花费: for a stone grade, the gold each of the six holes costs.
/// </summary>
public class HKItemInlaidStoneGoldDataBase
{
    public int stone_grade;
    public int hole1;
    public int hole2;
    public int hole3;
    public int hole4;
    public int hole5;
    public int hole6;
}
