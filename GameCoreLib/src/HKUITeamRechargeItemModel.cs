/// <summary>
/// Wraps one table row. Its type and serverModel are looked up only here, so a row reflects the
/// data manager's state when SetList built it.
/// </summary>
public class HKUITeamRechargeItemModel
{
    public table_team_recharge data;
    public int type;
    public HKTeamRechargeServerModel serverModel;

    public HKUITeamRechargeItemModel(table_team_recharge _data)
    {
        this.data = _data;
        this.type = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeTypeById(this.data);
        this.serverModel = HKSingletonMonoBehaviour<HKDailyGiftDataManager>.GetInstance().TeamRechargeServeModelById(this.data.id);
    }
}
