/// <summary>
/// The ranking lists.
/// </summary>
public class HKRankingListDefine
{
    /// <summary>
    /// Cast from table rank_type. None is 0; the rest follow the order HKUILevelTypeLittleItem
    /// switches over them (a guess), but DarkTower is 10: HKDarkTowerRank asks for its list as 10.
    /// </summary>
    public enum Type
    {
        None,
        Level,
        FightValue,
        Group,
        Season,
        ShiLian,
        Turned,
        Wing,
        Zuoqi,
        Juewei,
        DarkTower,
        Equip,
        Xuetong,
        Shengwu,
        Chongzhi,
        Faguan,
        ShenYun,
        Xiaofei,
    }

    /// <summary>
    /// Opens the ranking window on this one list.
    /// </summary>
    public static void OpenSingleRankWin(Type _type)
    {
        HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().OpenOneTypeRank(_type);
    }
}
