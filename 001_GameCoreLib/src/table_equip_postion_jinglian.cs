using System;

/// <summary>
/// One jinglian level of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_jinglian : HKDataModelInterface
{
    public int id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
