/*
 * Indexes dungeon_model rows by level. It serves lookups by exact level, the highest level, the
 * list of all levels, a row count and a formatted description string. Every lookup reads
 * DungeonModes, so LoadTableData must run first or all of them see an empty table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameHotfix.Framework.HKScript
{
    [DataManager("dungeon_model")]
    public class HKDungeonModelManager : DataBaseManager<HKDungeonModelManager, table_dungeon_model>
    {
        private readonly Dictionary<int, table_dungeon_model> DungeonModes =
            new Dictionary<int, table_dungeon_model>();

        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);

            for (var i = 0; i < rawDatas.Count; i++)
            {
                var dungeonModel = rawDatas[i];

                // Level is the key, so two rows with the same level make Add throw
                // ArgumentException.
                DungeonModes.Add(dungeonModel.level, dungeonModel);
            }
        }

        public table_dungeon_model GetDungeOnModelByLevel(int _level)
        {
            if (DungeonModes.TryGetValue(_level, out var _model))
            {
                return _model;
            }

            return null;
        }

        public table_dungeon_model GetHighestLevelData()
        {
            // The search starts at 1, so levels {1, 2, 5} give 5. If the table is empty, or every
            // level is below 1 and level 1 is absent, the indexer below throws
            // KeyNotFoundException.
            var highestLevel = 1;

            foreach (var tableDungeonModel in DungeonModes.Keys)
            {
                if (highestLevel < tableDungeonModel)
                    highestLevel = tableDungeonModel;
            }

            return DungeonModes[highestLevel];
        }

        public List<int> GetAllDungeonLevel()
        {
            List<int> _allDungeonlevel = new List<int>();
            foreach (var _model in DungeonModes)
            {
                _allDungeonlevel.Add(_model.Key);
            }
            
            return _allDungeonlevel;
        }

        public int MaxDungeonLevel()
        {
            if (DungeonModes != null)
            {
                // This is the number of rows, not the largest level. The two agree only when
                // levels run 1..N with no gaps: levels {1, 2, 5} give 3.
                return DungeonModes.Count;
            }

            return 0;
        }


        public string GetOutPutDesByDungeonLevel(int _dungeonLevel)
        {
            var _content = string.Empty;
            var _model = GetDungeOnModelByLevel(_dungeonLevel);
            if (_model != null)
            {
                var _des = _model.curr_level_desc_i18n;
                // Each '|'-separated part is wrapped in the "[99ADE5FF]" and "[-]" markers and
                // appended. "a|b" becomes "[99ADE5FF]a[-][99ADE5FF]b[-]". An unknown level returns
                // an empty string.
                var _descs = _des.Split('|');

                for (var i = 0; i < _descs.Length; i++)
                {
                    _content += string.Concat("[99ADE5FF]", _descs[i], "[-]");
                }
            }

            return _content;
        }
    }
}
