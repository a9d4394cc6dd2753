using System;

/// <summary>
/// One monster model.
/// </summary>
[Serializable]
public class table_monster_model : HKDataModelInterface
{
    public int id;
    public string m_name_i18n;
    public int m_type;
    public int level;
    public int m_element;
    public int element_recommend;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
