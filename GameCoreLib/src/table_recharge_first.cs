using System;

/// <summary>
/// 首充的一个阶段
/// </summary>
[Serializable]
public class table_recharge_first : HKDataModelInterface
{
    public int id;

    // The stage's reward, "itemId#num#occ&..." (occ 0 = every occupation; column name is a guess,
    // read by HKFirstRechargeDataManager.GetFirstRewardItemByStageId).
    public string reward_items;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
