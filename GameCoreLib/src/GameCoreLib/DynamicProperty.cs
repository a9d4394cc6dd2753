using System;

namespace GameCoreLib
{
    /// <summary>
    /// Describes a dynamic property id (DynamicTypeDefine).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DynamicProperty : Attribute
    {
        public DynamicPropertyType PropertyType { get; set; }
        public string Note { get; set; }
    }
}
