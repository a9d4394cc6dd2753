using System;

/// <summary>
/// One fashion item.
/// </summary>
[Serializable]
public class table_fashion : HKDataModelInterface
{
    public int id;
    public int item_model_id;
    public int chip_item_id;
    public int chip_item_num;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
