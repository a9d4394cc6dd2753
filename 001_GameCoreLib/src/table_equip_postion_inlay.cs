using System;

/// <summary>
/// The gem slots of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_inlay : HKDataModelInterface
{
    public int id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
