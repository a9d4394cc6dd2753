/*
 * Row of the dungeon_model table, keyed by level in HKDungeonModelManager. curr_level_desc_i18n
 * holds '|'-separated parts that GetOutPutDesByDungeonLevel wraps one by one. CompatibleLocalFiled
 * returns false for every field.
 */
using System;

namespace GameHotfix.Framework.HKScript
{
    [Serializable]
    public class table_dungeon_model : HKDataModelInterface
    {
        public int level;
        public string name_i18n;
        public int study_level;
        public int study_mondy;
        public string study_desc_i18n;
        public string curr_level_desc_i18n;
        public int study_gather_mondy;
        public int open_room_count;
        public int set_max_mercen_num;
        public int set_max_trap_num;
        public int trap1_output;
        public int trap1_output_max;
        public int protection_time;
        public string icon;

        public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
            return false;
        }
    }
}
