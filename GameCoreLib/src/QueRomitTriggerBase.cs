/// <summary>
/// 鹊罗密（QueRomit）活动地图格子上的逻辑触发器的基类，按触发类型区分。
/// </summary>
public class QueRomitTriggerBase
{
    /// <summary>
    /// 触发类型
    /// </summary>
    public QueRomitDefine.QRLogicTriggerType TriggerType;

    public QueRomitTriggerBase(QueRomitDefine.QRLogicTriggerType _type)
    {
        TriggerType = _type;
    }
}
