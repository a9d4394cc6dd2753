/*
 * Holds one room_task row, looked up in HKRoomTaskManager by id or by type, room and the hero's
 * level.
 */
using System;

[Serializable]
public class table_room_task : HKDataModelInterface
{
    public int id;
    public int type;
    public int logic_type;
    public string logic_value;
    public int room_id;
    /// <summary>
    /// Both level bounds are inclusive in that match.
    /// </summary>
    public int role_min_level;
    public int role_max_level;
    public int clean_time;
    public string name;
    public string name_i18n;
    public string des;
    public string des_i18n;
    public int monster_level_offset;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }

}
