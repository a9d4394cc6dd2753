/// <summary>
/// Lookups whose id comes boxed (e.g. an id field read as object).
/// </summary>
public partial class HKInstanceConfigManager
{
    /// <summary>
    /// The row of a boxed id; null (and logged) when the id is null, not a number or unknown.
    /// </summary>
    public table_instance_config GetDataById(object _id)
    {
        int _intId;
        if (null == _id || !int.TryParse(_id.ToString(), out _intId))
        {
            HKDebug.Log("not find data id = " + _id);
            return null;
        }
        return GetDataById(_intId);
    }
}
