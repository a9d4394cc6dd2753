/// <summary>
/// 翅膀绘像的状态: not reached, can be activated, activated.
/// </summary>
public enum WingHuixiangState
{
    WingHuixiangUnReach,
    WingHuixiangCanJihuo,
    WingHuixiangReached,
}
