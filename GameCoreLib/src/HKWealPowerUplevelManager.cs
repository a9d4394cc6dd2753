/// <summary>
/// 福利 - 战力/等级礼表(wel_power_uplevel)：每一行交给HKWealPowerUpLevelDataManager.InitPowerUpllevelData，
/// as the growth-fund and seven-day-target tables hand their rows on.
/// </summary>
[DataManager("wel_power_uplevel")]
public class HKWealPowerUplevelManager : DataBaseManager<HKWealPowerUplevelManager, table_wel_power_uplevel>
{
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance().InitPowerUpllevelData(rawDatas[i]);
        }
    }
}
