using System;

/// <summary>
/// One step of the novice guide.
/// </summary>
[Serializable]
public class table_guide_novice : HKDataModelInterface
{
    public int id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
