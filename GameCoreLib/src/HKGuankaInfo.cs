/// <summary>
/// 一个关卡（黑暗之塔等）的信息：关卡id、所属模式。
/// </summary>
public class HKGuankaInfo
{
    /// <summary>
    /// 关卡id
    /// </summary>
    public int id;

    /// <summary>
    /// 关卡所属的模式
    /// </summary>
    public HKDarkTowerDefine.DarkTowerPattern pattern;
}
