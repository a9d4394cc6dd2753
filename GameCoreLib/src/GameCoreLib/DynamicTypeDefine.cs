/*
 * Integer IDs for dynamic properties, each tagged with a DynamicProperty attribute whose Note
 * labels it as maximum HP, current HP, PVP vigor or occupation.
 */
using ElnoDex;

namespace GameCoreLib
{
    public class DynamicTypeDefine
    {
        [DynamicProperty(PropertyType = DynamicPropertyType.Property, Note = "最大生命值")]
        public const int MAX_HP = 1;
        [DynamicProperty(PropertyType = DynamicPropertyType.Property, Note = "当前生命值")]
        public const int CURR_HP = 2;

        [DynamicProperty(PropertyType = DynamicPropertyType.Property, Note = "PVP精力")]
        public const int CURR_PVPVIGOR = 3;

        [DynamicProperty(PropertyType = DynamicPropertyType.Property, Note = "职业")]
        public const int OCC = 100001;
    }
}
