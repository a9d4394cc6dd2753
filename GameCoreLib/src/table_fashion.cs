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

    /// <summary>
    /// The fashion suit the piece belongs to, the occupation that wears it and the equipment
    /// slot (HKItemDefine.装备部位) it is worn on.
    /// </summary>
    public int suit_id;
    public int occupation;
    public int equip_position;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
