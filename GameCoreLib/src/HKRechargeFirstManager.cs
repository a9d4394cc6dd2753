/// <summary>
/// 首充阶段表
/// </summary>
[DataManager("recharge_first")]
public class HKRechargeFirstManager : DataBaseManager<HKRechargeFirstManager, table_recharge_first>
{
    /// <summary>
    /// 没有这个阶段返回null
    /// </summary>
    public table_recharge_first GetRechargeFirstDataById(int _id)
    {
        // List.Find returns the first row with this id, or null when no row matches.
        return rawDatas.Find(l => l.id == _id);
    }
}
