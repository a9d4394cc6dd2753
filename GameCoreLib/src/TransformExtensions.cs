using UnityEngine;

/// <summary>
/// Helpers over an object's hierarchy.
/// </summary>
public static class TransformExtensions
{
    /// <summary>
    /// Every T on the object and its children, inactive ones included; empty for no object.
    /// </summary>
    public static T[] GetAllComponentsInChildren<T>(this GameObject _go) where T : Component
    {
        if (_go == null)
        {
            return new T[0];
        }
        return _go.GetComponentsInChildren<T>(true);
    }

    /// <summary>
    /// The same, from a Transform (its object).
    /// </summary>
    public static T[] GetAllComponentsInChildren<T>(this Transform _transform) where T : Component
    {
        if (_transform == null)
        {
            return new T[0];
        }
        return _transform.gameObject.GetAllComponentsInChildren<T>();
    }
}
