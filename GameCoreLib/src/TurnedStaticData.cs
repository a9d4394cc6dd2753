/// <summary>
/// 变身的全局状态
/// </summary>
public class TurnedStaticData
{
    /// <summary>
    /// 主角当前装备的变身（变身类型id），-1为没有
    /// </summary>
    public static int CurTurnedId = -1;
}
