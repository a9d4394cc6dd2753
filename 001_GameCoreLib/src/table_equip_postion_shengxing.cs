using System;

/// <summary>
/// One star-up level of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_shengxing : HKDataModelInterface
{
    public int id;
    public int postion;
    public int level;
    public int hp;
    public int attack;
    public int def;
    public int crt;
    public int crt_red;
    public int hurt_add;
    public int hurt_red;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
