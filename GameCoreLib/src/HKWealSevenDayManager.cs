/// <summary>
/// 福利 - 七日登录表(wel_seven_day)：每一天交给HKWealSevenDaysDataManager，作为福利界面的七日礼
/// (WealModel), and as the merge-server event's seven-day gifts (HeFuModel, each day its own item
/// with its own state), as the growth-fund and seven-day-target tables hand their rows on.
/// </summary>
[DataManager("wel_seven_day")]
public class HKWealSevenDayManager : DataBaseManager<HKWealSevenDayManager, table_wel_seven_day>
{
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().AddItem(WealSevenGiftType.WealModel, new HKWealSevenDaysDataItem(rawDatas[i]));
            HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().AddItem(WealSevenGiftType.HeFuModel, new HKWealSevenDaysDataItem(rawDatas[i]));
        }
    }
}
