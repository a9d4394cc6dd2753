using System;

/// <summary>
/// One serializable row of the occupation level table: a hero's base attributes for an occupation
/// at a level.
/// </summary>
[Serializable]
public class table_occupation_level : HKDataModelInterface
{
    public int id;
    public int occupation;
    public int level;
    public int atk;
    public int def;
    public int crt;
    public float move_speed;

    /// <summary>
    /// Rejects every field, whatever its name or value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
