/*
 * Keeps room_task_reward rows keyed by id and finds a reward either by id or by room task id plus
 * a role level.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("room_task_reward")]
public class HKRoomTaskRewardManager : DataBaseManager<HKRoomTaskRewardManager, table_room_task_reward>
{
    readonly Dictionary<int, table_room_task_reward> roomTaskModes = new Dictionary<int, table_room_task_reward>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var temp = rawDatas[i];
            // Add throws if two rows share an id.
            roomTaskModes.Add(temp.id, temp);
        }
    }

    public table_room_task_reward GetQueromitModelById(int _valueID, int _lv)
    {
        // Level bounds are inclusive, so a row with min 1 and max 30 matches lv 30. With no match,
        // FirstOrDefault yields a default KeyValuePair whose Value is null, so null is returned.
        table_room_task_reward resutModel = roomTaskModes.FirstOrDefault(p => p.Value.role_max_level >= _lv && p.Value.role_min_level <= _lv && p.Value.room_task_id == _valueID).Value;

        return resutModel;
    }

    public table_room_task_reward GetQueromitModelById(int _id)
    {
        table_room_task_reward resutModel;
        if (roomTaskModes.TryGetValue(_id, out resutModel))
        {
            return resutModel;
        }
        return null;
    }
}
