/// <summary>
/// A table manager that HKAppStateLocalDataInit loads: its rows, then the event after all
/// tables are in, and its local config.
/// </summary>
public interface IDataManager
{
    void LoadTableData(string _tableName, string _typeFullName);

    void LoadCompleteEvent();

    void LocalConfigInit();
}
