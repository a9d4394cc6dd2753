using System;

/// <summary>
/// 首充的一个阶段
/// </summary>
[Serializable]
public class table_recharge_first : HKDataModelInterface
{
    public int id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
