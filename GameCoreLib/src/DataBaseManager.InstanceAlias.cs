/// <summary>
/// The manager's instance under the name _instance.
/// </summary>
public abstract partial class DataBaseManager<ManagerType, TableType>
{
    // The instance GetInstance returns, under the name some callers use.
    public static ManagerType _instance { get { return GetInstance(); } }
}
