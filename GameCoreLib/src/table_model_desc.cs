using System;

/// <summary>
/// The description text of a module.
/// </summary>
[Serializable]
public class table_model_desc : HKDataModelInterface
{
    public int id;
    public string content_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
