using GameCoreLib;

/// <summary>
/// 物品获取途径: one way to obtain an item, a dungeon or a module, as HKItemFromDataManager builds
/// it and HKUIGetWayItem shows it.
/// </summary>
public class GetWayItemData
{
    public HKUIGetWayItem.FromTypeDefine fromType;

    /// <summary>
    /// The dungeon id or the module id, by fromType.
    /// </summary>
    public int value;

    /// <summary>
    /// A second value of the way (the VIP level of a VIP way).
    /// </summary>
    public int subValue;

    public string wayName;
    public string wayIcon;

    /// <summary>
    /// 推荐的途径
    /// </summary>
    public bool isRecommond;

    /// <summary>
    /// Whether the hero can reach the way now; HKUIGetWayItem writes it when it shows the way.
    /// </summary>
    public bool isOpen;
}
