public partial class HKDailyRechargeDefine
{
    /// <summary>
    /// These are public static and not readonly, so any code can reassign them at runtime.
    /// </summary>
    public static int DailyRechargeMoney = 1;
    public static int RechargeTreasureUseItemNum = 1;
}
