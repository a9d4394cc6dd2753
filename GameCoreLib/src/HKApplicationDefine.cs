/// <summary>
/// Application-wide settings and flags.
/// </summary>
public class HKApplicationDefine
{
    /// <summary>
    /// The tag of the main city's light.
    /// </summary>
    public static string MianCityLightTag = "MainCityLight";

    /// <summary>
    /// The npc the world boss is opened from. No code gives its id.
    /// </summary>
    public static int OpenWorldBossForNpcId = 0;

    /// <summary>
    /// Set while a level-up happens in battle or waits on reply 1004011; the level-up is shown later.
    /// </summary>
    public static bool UpgradeLevelInBattle = false;
    public static bool UpgradeLevel_Watting_1004011 = false;

    public enum LeaguageType
    {
        League_Cn,
        League_En
    }

    public enum ResouseUpdateType
    {
        UPDATEING,
        UPDATEOVER
    }

    /// <summary>
    /// Only named in the Lua bridge signatures; no member is used.
    /// </summary>
    public enum HKSystemEvent
    {
    }

    /// <summary>
    /// State of putting on better equipment automatically: the power before it, and whether it runs.
    /// </summary>
    public class autoPutOnEquip
    {
        public static long beforePower;
        public static bool isAutoPutOnIng;
    }
}
