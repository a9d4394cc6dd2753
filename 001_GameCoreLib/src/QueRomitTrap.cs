/// <summary>
/// 鹊罗密（QueRomit）活动地图上的一个机关格子：所在的格子序号。
/// </summary>
public class QueRomitTrap
{
    /// <summary>
    /// 格子序号
    /// </summary>
    public int Index;

    public QueRomitTrap(int _index)
    {
        Index = _index;
    }
}
