/*
 * Holds a named value as an untyped object. The key is fixed at construction, Set replaces the
 * value without using its type parameter, and Get casts the value to the requested type.
 */
using UnityEngine;

public class HKBaseProperty : IPropertyInterface
{
    private readonly string key;
    private object value;

    /// <summary>
    /// 属性key
    /// </summary>
    public string Key { get { return key; } }

    public object Value { get { return value; } }

    public HKBaseProperty(string _key, object _value)
    {
        key = _key;
        value = _value;
    }

    public HKBaseProperty(string _key)
    {
        key = _key;
        value = null;
    }

    /// <summary>
    /// 设置值，此方法为预留方法，为方便对值做最终封装
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="_object"></param>
    public void Set<T>(object _object)
    {
        this.value = _object;
    }

    /// <summary>
    /// 获取值，此方法为最终封装方法，方便值的类型修改，而不必要渗透到逻辑层使用者身上
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public T Get<T>()
    {
        // The cast throws InvalidCastException if the stored object is not a T, and
        // NullReferenceException if it is null and T is a value type.
        return (T)this.value;
    }
}
