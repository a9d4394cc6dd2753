/// <summary>
/// Members that callers use on DataBaseManager but the class doesn't hold.
/// </summary>
public abstract partial class DataBaseManager<ManagerType, TableType>
{
    // The instance GetInstance returns, under the name some callers use.
    public static ManagerType _instance { get { return GetInstance(); } }
}
