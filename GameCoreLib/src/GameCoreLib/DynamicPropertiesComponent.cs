/*
 * Stores loosely typed values under integer keys for an entity and returns them typed, falling
 * back to a default for unknown keys.
 */
using ElnoDex;
using System.Collections.Generic;
using XLua;

namespace GameCoreLib
{
    [Hotfix]
    public class DynamicPropertiesComponent : AComponent, IDynamicProperties
    {
        readonly Dictionary<int, IValueType> properties = new Dictionary<int, IValueType>();

        public void Set(int _dynamicType, object _value)
        {
            if (properties.ContainsKey(_dynamicType))
            {
                properties[_dynamicType].Set(_value);
            }
            else
            {
                // A new key is always wrapped in an IntValueType, whatever the type of _value. An
                // existing key updates the value object it already holds.
                properties.Add(_dynamicType, new IntValueType().Set(_value));
            }
        }

        /// <summary>
        /// Optional lets callers omit the default, which then becomes default(T), e.g. 0 for int.
        /// </summary>
        public T Get<T>(int _type, [System.Runtime.InteropServices.Optional] T _defaultValue)
        {
            if (properties.ContainsKey(_type))
            {
                return properties[_type].Get<T>(_defaultValue);
            }
            return _defaultValue;
        }

        public override void Dispose()
        {
            if (null != properties)
            {
                properties.Clear();
            }
            base.Dispose();
        }
    }
}
