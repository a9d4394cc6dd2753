/// <summary>
/// 正在进行的战斗副本的类型 (HKGuanQiaPlay.AtkInstanceType); only the guild battle is named by the
/// code.
/// </summary>
public enum E_AtkInstanceType
{
    GVG_Battle,
}
