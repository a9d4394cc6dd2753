/// <summary>
/// The ranking lists.
/// </summary>
public class HKRankingListDefine
{
    /// <summary>
    /// Cast from table rank_type. None is 0; the rest follow the order HKUILevelTypeLittleItem
    /// switches over them, DarkTower last (a guess: no first-commit file fixes the numbers).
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
        Equip,
        Xuetong,
        Shengwu,
        Chongzhi,
        Faguan,
        ShenYun,
        Xiaofei,
        DarkTower,
    }

    /// <summary>
    /// Opens the ranking window on this one list.
    /// </summary>
    public static void OpenSingleRankWin(Type _type)
    {
        HKSingletonMonoBehaviour<HKModulesOpenWindowManager>.GetInstance().OpenOneTypeRank(_type);
    }
}
