/// <summary>
/// 福利 - 在线礼表(wel_online)：每一档交给HKWealOnLineGiftDataManager.InitOnlineData，
/// as the growth-fund and seven-day-target tables hand their rows on.
/// </summary>
[DataManager("wel_online")]
public class HKWealOnlineManager : DataBaseManager<HKWealOnlineManager, table_wel_online>
{
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            HKSingletonMonoBehaviour<HKWealOnLineGiftDataManager>.GetInstance().InitOnlineData(rawDatas[i]);
        }
    }
}
