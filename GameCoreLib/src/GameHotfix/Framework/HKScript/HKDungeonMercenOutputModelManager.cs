/*
 * Loads the dungeon_mercen_output table into a dictionary keyed by row id. GetOutput finds the row
 * whose power band holds a given mercenary power: it scans the rows and returns the first one
 * where min_power <= power <= max_power, both bounds included, or null when no band covers the
 * value.
 */
using System.Collections.Generic;

namespace GameHotfix.Framework.HKScript
{
    [DataManager("dungeon_mercen_output")]
    public class HKDungeonMercenOutputModelManager : DataBaseManager<HKDungeonMercenOutputModelManager, table_dungeon_mercen_output>
    {
        private readonly Dictionary<int, table_dungeon_mercen_output> DungeonModes =
            new Dictionary<int, table_dungeon_mercen_output>();

        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);

            for (var i = 0; i < rawDatas.Count; i++)
            {
                var dungeonModel = rawDatas[i];

                // Dictionary.Add throws ArgumentException if two rows share an id.
                DungeonModes.Add(dungeonModel.id, dungeonModel);
            }
        }

        public table_dungeon_mercen_output GetOutput(int _mercenPower)
        {
            foreach (var _output in DungeonModes.Values)
            {
                if (_output.min_power <= _mercenPower && _output.max_power >= _mercenPower)
                {
                    return _output;
                }
            }

            return null;
        }
    }
}
