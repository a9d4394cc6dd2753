/*
 * Holds one room_task_reward row, found by id or by room_task_id plus a level inside the inclusive
 * role_min_level to role_max_level range.
 */
using System;

[Serializable]
public class table_room_task_reward : HKDataModelInterface
{
    public int id;
    public int room_task_id;
    public int role_min_level;
    public int role_max_level;
    public int add_gold;
    public int add_exp;
    public string add_goods;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }

}
