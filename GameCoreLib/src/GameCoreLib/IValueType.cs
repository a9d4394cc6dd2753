namespace GameCoreLib
{
    /// <summary>
    /// Holder of one property value.
    /// </summary>
    public interface IValueType
    {
        IValueType Set(object _value);
        T Get<T>(T _defaultValue);
    }
}
