/*
 * Loads room_task rows into a dictionary keyed by id. It then answers either a direct id lookup or
 * a search for the task of a given type and room that fits the current hero's level.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("room_task")]
public class HKRoomTaskManager : DataBaseManager<HKRoomTaskManager, table_room_task>
{
    readonly Dictionary<int, table_room_task> roomTaskModes = new Dictionary<int, table_room_task>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var temp = rawDatas[i];
            // Dictionary.Add throws on a repeated id, so the table must have unique ids.
            roomTaskModes.Add(temp.id, temp);
        }
    }

    public table_room_task GetQueromitModelById(int _id)
    {
        table_room_task resutModel;
        if (roomTaskModes.TryGetValue(_id, out resutModel))
        {
            return resutModel;
        }
        return null;
    }

    /// <summary>
    /// The level is read from the hero rather than passed in. Bounds are inclusive, and the first
    /// match in dictionary order is returned, or null if none matches. For a row with min 10 and
    /// max 20, hero levels 10 through 20 match.
    /// </summary>
    public table_room_task GetDataByTypeAndRoomIdAndLevel(int type, int roomID)
    {
        var list = roomTaskModes.Values.ToList();
        var heroLevel = HKSpriteManager.GetInstance().Hero.Data.level;
        table_room_task model = null;

        foreach (var item in list)
        {
            if (item.type == type && item.room_id == roomID && heroLevel >= item.role_min_level && heroLevel <= item.role_max_level)
            {
                model = item;
                break;
            }
        }

        return model;
    }
}
