using System;

/// <summary>
/// Marks a UI field with the path, under the window's object, of the object (or the component
/// on it) that it holds; an empty path is the object itself. The field is serialized, so the
/// binding is filled in when the prefab is made.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ComponentBinderAttribute : Attribute
{
    public readonly string path;

    public ComponentBinderAttribute(string _path)
    {
        path = _path;
    }
}
