using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// A sprite whose properties are named values: bound from the fields of its data, read and set
/// by name, with listeners told of each change. The bound values are also kept as a template,
/// which setting does not touch.
/// </summary>
public abstract class HKBaseSprite
{
    private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
    private readonly Dictionary<string, object> templateProperties = new Dictionary<string, object>();
    private readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

    public abstract void Run();

    /// <summary>
    /// Takes every public field of _data as a property of that name, into both the properties
    /// and the template.
    /// </summary>
    public void BindAllField(object _data)
    {
        if (null == _data)
        {
            return;
        }
        foreach (FieldInfo field in _data.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object value = field.GetValue(_data);
            properties[field.Name] = value;
            templateProperties[field.Name] = value;
        }
    }

    /// <summary>
    /// The property _key (from the template with _isTemplate); default when it is not bound.
    /// </summary>
    public T GetProperty<T>(string _key, bool _isTemplate = false)
    {
        object value;
        if ((_isTemplate ? templateProperties : properties).TryGetValue(_key, out value) && value is T)
        {
            return (T)value;
        }
        return default(T);
    }

    /// <summary>
    /// Sets the property _key; when the value changes, its listeners get the old and the new one.
    /// </summary>
    public void SetProperty<T>(string _key, T _value)
    {
        T old = GetProperty<T>(_key);
        properties[_key] = _value;
        if (EqualityComparer<T>.Default.Equals(old, _value))
        {
            return;
        }

        List<Delegate> keyListeners;
        if (listeners.TryGetValue(_key, out keyListeners))
        {
            foreach (Delegate listener in keyListeners.ToArray())
            {
                Action<T, T> action = listener as Action<T, T>;
                if (null != action)
                {
                    action(old, _value);
                }
            }
        }
    }

    /// <summary>
    /// Adds a listener of _key's changes; returns this sprite, so listeners can be added in a chain.
    /// </summary>
    public HKBaseSprite AddPropertyChagneListener<T>(string _key, Action<T, T> _listener)
    {
        List<Delegate> keyListeners;
        if (!listeners.TryGetValue(_key, out keyListeners))
        {
            keyListeners = new List<Delegate>();
            listeners.Add(_key, keyListeners);
        }
        keyListeners.Add(_listener);
        return this;
    }

    /// <summary>
    /// Removes every listener of _key.
    /// </summary>
    public void RemovePropertyChangeListener(string _key)
    {
        listeners.Remove(_key);
    }
}
