using System;

/// <summary>
/// One refining (shenlian) level of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_shenlian : HKDataModelInterface
{
    public int id;
    public int level;
    public string prefix_name_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
