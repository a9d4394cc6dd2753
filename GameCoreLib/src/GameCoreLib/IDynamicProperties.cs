namespace GameCoreLib
{
    /// <summary>
    /// An entity's properties by id (DynamicTypeDefine).
    /// </summary>
    public interface IDynamicProperties
    {
        void Set(int _dynamicType, object _value);
        T Get<T>(int _type, [System.Runtime.InteropServices.Optional] T _defaultValue);
    }
}
