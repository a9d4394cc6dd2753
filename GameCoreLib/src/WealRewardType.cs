/// <summary>
/// 战力/等级福利(表wel_power_uplevel的type为1是战力)
/// </summary>
public enum WealRewardType
{
    Power = 1,
    Uplevel = 2,
}
