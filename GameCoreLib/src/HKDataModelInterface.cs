/// <summary>
/// A row of a data table: one public field per column.
/// </summary>
public interface HKDataModelInterface
{
    /// <summary>
    /// Lets a row take a value for a field that its table names differently; false when it
    /// takes none.
    /// </summary>
    bool CompatibleLocalFiled(string _filedName, object _fieldValue);
}
