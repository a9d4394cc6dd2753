/// <summary>
/// 属性: a value kept under a key, read and written through typed calls.
/// </summary>
public interface IPropertyInterface
{
    string Key { get; }

    object Value { get; }

    void Set<T>(object _object);

    T Get<T>();
}
