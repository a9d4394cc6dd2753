/*
 * Holds the stat addition values for one monster, indexed by monster_id in HKRoomMonsterUpManager.
 */
using System;

[Serializable]
public class table_room_monster_up : HKDataModelInterface
{
    public int monster_id;
    public string monster_name;
    public string monster_name_i18n;
    public double add_attack;
    public double add_defense;
    public double add_maxhp;
    public double add_crit;
    public double add_crit_resistance;
    public double add_hurt_add;
    public double add_hurt_red;

    /// <summary>
    /// Returns false for any field.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }

}
