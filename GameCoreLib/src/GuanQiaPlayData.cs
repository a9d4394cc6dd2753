using System.Collections.Generic;

/// <summary>
/// 一次关卡（副本、试炼之地等）的游玩数据：关卡与地图id、通关时间、受伤/死亡/连击次数、
/// 拾取的掉落、服务器预先下发的每波怪物和精英的掉落；结算时按这些上报服务器
/// </summary>
public class GuanQiaPlayData
{
    /// <summary>
    /// 关卡id
    /// </summary>
    public int guanQiaId;

    /// <summary>
    /// 地图（副本配置）id
    /// </summary>
    public int dituId;

    /// <summary>
    /// 通关用时（秒），上报时截成 short
    /// </summary>
    public float PassTime;

    /// <summary>
    /// 是否通关：1 通关（上报时才带通关详情），0 没通关
    /// </summary>
    public byte isPassCensorship;

    /// <summary>
    /// 主角受伤次数
    /// </summary>
    public int HeroInjuredNum;

    /// <summary>
    /// 主角死亡次数
    /// </summary>
    public int HeroDeathNum;

    /// <summary>
    /// 最大连击数
    /// </summary>
    public int ComboCountNum;

    /// <summary>
    /// 拾取到的掉落（物品id与数量）
    /// </summary>
    public List<Item> PickUpDraops = new List<Item>();

    /// <summary>
    /// 每波普通怪的掉落，一波一个列表
    /// </summary>
    public List<List<Item>> MonsterDrops = new List<List<Item>>();

    /// <summary>
    /// 每波精英怪的掉落，一波一个列表
    /// </summary>
    public List<List<Item>> EliteDrops = new List<List<Item>>();
}
