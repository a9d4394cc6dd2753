/// <summary>
/// 每日充值数据模型
/// </summary>
public class HKUIRechargeDayModel
{
    public table_recharge_day data;
    /// <summary>
    /// Row state from RechargeDayTypeById, where 2 means claimable.
    /// </summary>
    public int type;

    public HKUIRechargeDayModel(table_recharge_day _data, int _type)
    {
        data = _data;
        type = _type;
    }
}
