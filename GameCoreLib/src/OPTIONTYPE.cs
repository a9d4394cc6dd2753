/// <summary>
/// 长按加减数量时的操作类型
/// </summary>
public enum OPTIONTYPE
{
    STOP,
    ADD,
    REDUCTION,
}
