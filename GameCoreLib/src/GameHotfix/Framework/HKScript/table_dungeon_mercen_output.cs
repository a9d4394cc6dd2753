/*
 * Row of the dungeon_mercen_output table; GetOutput matches a power value against its inclusive
 * min_power..max_power band.
 */
using System;

namespace GameHotfix.Framework.HKScript
{
    [Serializable]
    public class table_dungeon_mercen_output : HKDataModelInterface
    {
        public int id;
        public int min_power;
        public int max_power;
        public int output1;
        public int output1_max;

        public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
            return false;
        }
    }
}
