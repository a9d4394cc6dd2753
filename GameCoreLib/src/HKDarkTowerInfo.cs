/// <summary>
/// 炼狱之塔(DarkTower)当前这座塔的进度：正在打的塔层类型、最高通关层、当前层
/// </summary>
public class HKDarkTowerInfo
{
    /// <summary>
    /// 当前的塔层类型(请求里按 byte 发出)
    /// </summary>
    public HKDarkTowerDefine.DarkTowerPattern currentType;
    /// <summary>
    /// 历史最高层，商店按它解锁
    /// </summary>
    public int maxFloor;
    /// <summary>
    /// 当前层
    /// </summary>
    public int currentFloor;
}
