/*
 * Indexes the room_monster_up table rows by monster_id after the base loader fills rawDatas, and
 * serves lookups of a monster's stat bonuses from that index.
 */
using System.Collections.Generic;

[DataManager("room_monster_up")]
public class HKRoomMonsterUpManager : DataBaseManager<HKRoomMonsterUpManager, table_room_monster_up>
{
    public Dictionary<int, table_room_monster_up> Data = new Dictionary<int, table_room_monster_up>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var temp = rawDatas[i];
            // When several rows share a monster_id, the first row loaded is kept and later ones
            // are ignored.
            if (!Data.ContainsKey(temp.monster_id))
            {
                Data.Add(temp.monster_id, temp);
            }
        }
    }

    public table_room_monster_up GetRoomMonsterDataByMonsterId(int _monsterId)
    {
        table_room_monster_up resultData = null;
        if (Data.TryGetValue(_monsterId, out resultData))
        {
            return resultData;
        }
        return null;
    }

}
